#!/bin/sh
# Makes the Bible book files that Bible and Search read: one gzip XML file per book,
# OUTDIR/<stem>.xml.gz, root <div>, one <verse id="Stem.C.V">text</verse> per verse, from the
# KJV in Debian's sword-text-kjv, printed by mod2imp (libsword-utils).
# Usage: make-bible.sh OUTDIR
set -e
mkdir -p "$1"
mod2imp engKJV2006eb -s | awk -v out="$1" '
/^\$\$\$/ {
	ref = substr($0, 4)
	id = ""
	if (ref !~ / [0-9]+:[0-9]+$/) next
	n = split(ref, w, " ")
	split(w[n], cv, ":")
	if (cv[2] == 0) next
	book = substr(ref, 1, length(ref) - length(w[n]) - 1)
	sub(/^III /, "3", book); sub(/^II /, "2", book); sub(/^I /, "1", book)
	sub(/ of (Solomon|John)$/, "", book)
	if (book != stem) {
		if (file != "") { print "</div>" | file; close(file) }
		stem = book
		file = "gzip -n > \"" out "/" stem ".xml.gz\""
		print "<div>" | file
	}
	id = stem "." cv[1] "." cv[2]
	next
}
id != "" {
	t = $0
	sub(/^¶ /, "", t); sub(/[ \t]+$/, "", t)
	gsub(/&/, "\\&amp;", t); gsub(/</, "\\&lt;", t); gsub(/>/, "\\&gt;", t)
	print "<verse id=\"" id "\">" t "</verse>" | file
	id = ""
}
END { print "</div>" | file; close(file) }'
