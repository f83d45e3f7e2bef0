using System;
using System.IO;
using System.IO.Compression;

namespace SharpSwordPC
{
	/// <summary>
	/// Unpacks the gzip Bible book files.
	/// </summary>
	public class GZip
	{
		/// <summary>
		/// Writes the unpacked input to output and leaves output positioned at its end. The
		/// input stream stays open.
		/// </summary>
		public static void Decompress(Stream input, Stream output)
		{
			using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress, true))
			{
				zip.CopyTo(output);
			}
		}
	}
}
