/*
 * Converts images between encoded bytes, WPF bitmap objects and GDI+ System.Drawing images, and
 * loads bitmaps from this assembly's manifest resources. Each conversion passes through a
 * MemoryStream of encoded data. Producing bytes from a BitmapSource uses JPEG, going to a GDI+
 * Bitmap uses PNG, and other paths use whatever format the decoder detects. The methods are static
 * and share no state. A BitmapImage built here keeps its stream as StreamSource, which
 * BufferFromImage(BitmapImage) reads back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Reflection;
using System.Windows.Media;

namespace Utilities
	{
	public class ImageHelpers
		{
		/// <summary>
		/// With useDecoder the bytes must be JPEG and only the first frame is returned; otherwise
		/// BitmapImage picks the decoder from the data itself. Neither path closes the
		/// MemoryStream.
		/// </summary>
		public static BitmapSource ImageFromBuffer (byte[] bytes, bool useDecoder = false)
			{
			if (useDecoder)
				{
				MemoryStream memStream = new MemoryStream (bytes);
				JpegBitmapDecoder decoder = new JpegBitmapDecoder (memStream, BitmapCreateOptions.None,
															BitmapCacheOption.Default);
				return decoder.Frames[0];
				}

			MemoryStream stream = new MemoryStream (bytes);
			BitmapImage image = new BitmapImage ();
			image.BeginInit ();
			image.StreamSource = stream;
			image.EndInit ();

			return image;
			}

		public static byte[] BufferFromImage (BitmapImage imageSource)
			{
			// Returns null if the image was not loaded from a stream; the stream is read from the
			// start and left open.
			Stream stream = imageSource.StreamSource;
			byte[] buffer = null;
			if (stream != null && stream.Length > 0)
				{
				// ReadBytes starts at the current position, so without the rewind a stream that
				// has already been read would yield fewer bytes than Length, or none.
				stream.Position = 0;
				using (BinaryReader br = new BinaryReader (stream, System.Text.Encoding.UTF8, true))
					{
					buffer = br.ReadBytes ((Int32)stream.Length);
					}
				}

			return buffer;
			}

		/// <summary>
		/// Always re-encodes as JPEG, so a PNG source with transparency comes back as lossy JPEG
		/// bytes without alpha.
		/// </summary>
		public static byte[] BufferFromImage (BitmapSource imageSource)
			{
			JpegBitmapEncoder encoder = new JpegBitmapEncoder ();
			MemoryStream stream = new MemoryStream ();
			encoder.Frames.Add (BitmapFrame.Create (imageSource));
			encoder.Save (stream);

			return stream.ToArray ();
			}

		/// <summary>
		/// GetExecutingAssembly is the assembly that holds this class, so resourceName must be a
		/// full manifest name from that assembly, not from the caller's. An unknown name yields
		/// null.
		/// </summary>
		public static BitmapSource GetEmbeddedImage (string resourceName)
			{
			Assembly _assembly = Assembly.GetExecutingAssembly ();
			Stream stream = _assembly.GetManifestResourceStream (resourceName);
			if (stream == null)
				return null;
			BitmapImage image = new BitmapImage ();
			image.BeginInit ();
			image.StreamSource = stream;
			image.EndInit ();
			return image;
			}

		public static Bitmap GdiBitmapFromWpfBitmap (BitmapSource wpfBitmap)
			{
			PngBitmapEncoder encoder = new PngBitmapEncoder ();
			encoder.Frames.Add (BitmapFrame.Create (wpfBitmap));
			MemoryStream memory = new MemoryStream ();
			encoder.Save (memory);
			Bitmap dest;
			// Copying into a new Bitmap detaches the result from the MemoryStream, which is closed
			// right after. Going through PNG keeps the alpha channel.
			using (Bitmap decoded = new Bitmap (memory))
				dest = new Bitmap (decoded);

			memory.Close ();
			memory.Dispose ();
			return dest;
			}

		public static ImageSource ImageSourceFromGdiImage (System.Drawing.Image gdiImage)
			{
			if (gdiImage == null)
				return null;

			BitmapImage bmp = new BitmapImage ();
			bmp.BeginInit ();
			MemoryStream imageStream = new MemoryStream ();
			// The image is saved in its own format (PNG for in-memory bitmaps), then the stream is
			// rewound so the BitmapImage reads it from the start.
			System.Drawing.Imaging.ImageFormat format = gdiImage.RawFormat;
			// Formats are matched by Guid because two ImageFormat objects for the same format need
			// not be the same instance.
			if (format.Guid == System.Drawing.Imaging.ImageFormat.MemoryBmp.Guid)
				format = System.Drawing.Imaging.ImageFormat.Png;
			gdiImage.Save (imageStream, format);
			imageStream.Seek(0, SeekOrigin.Begin);
			bmp.StreamSource = imageStream;
			bmp.EndInit ();

			return bmp;
			}
		}
	}
