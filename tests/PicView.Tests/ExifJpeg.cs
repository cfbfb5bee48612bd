using System;
using System.Drawing.Imaging;
using System.IO;

namespace PicView.Tests
{
	/// <summary>
	/// A 64x48 JPEG with an EXIF block: in IFD0 NewSubfileType 0x80000000, ImageWidth 64 as a
	/// long and Make "TestCam"; in the EXIF IFD exposure time 1/125, F-number 28/10, exposure
	/// bias -2/3 and subject distance 0xFFFFFFFF/1; in the GPS IFD the latitude 48/1 8/1 3012/100.
	/// </summary>
	static class ExifJpeg
	{
		public static byte[] Make()
		{
			string sTemp = Path.GetTempFileName();
			Ui.Save(sTemp, 64, 48, ImageFormat.Jpeg);
			byte[] abJpeg = File.ReadAllBytes(sTemp);
			File.Delete(sTemp);

			MemoryStream oTiff = new MemoryStream();
			BinaryWriter w = new BinaryWriter(oTiff);
			w.Write(new byte[] { 0x49, 0x49, 0x2A, 0x00 });
			w.Write(8);
			// IFD0 at 8 (5 entries), EXIF IFD at 74 (4 entries), GPS IFD at 128 (1 entry), values
			// from 146 on
			w.Write((short)5);
			Entry(w, 0x00FE, 4, 1, unchecked((int)0x80000000));
			Entry(w, 0x0100, 4, 1, 64);
			Entry(w, 0x010F, 2, 8, 146);
			Entry(w, 0x8769, 4, 1, 74);
			Entry(w, 0x8825, 4, 1, 128);
			w.Write(0);
			w.Write((short)4);
			Entry(w, 0x829A, 5, 1, 154);
			Entry(w, 0x829D, 5, 1, 162);
			Entry(w, 0x9204, 10, 1, 170);
			Entry(w, 0x9206, 5, 1, 178);
			w.Write(0);
			w.Write((short)1);
			Entry(w, 0x0002, 5, 3, 186);
			w.Write(0);
			w.Write(System.Text.Encoding.ASCII.GetBytes("TestCam\0"));
			w.Write(1); w.Write(125);
			w.Write(28); w.Write(10);
			w.Write(-2); w.Write(3);
			w.Write(-1); w.Write(1);
			w.Write(48); w.Write(1); w.Write(8); w.Write(1); w.Write(3012); w.Write(100);
			w.Flush();

			MemoryStream oOut = new MemoryStream();
			oOut.Write(abJpeg, 0, 2);
			int iLength = 2 + 6 + (int)oTiff.Length;
			oOut.Write(new byte[] { 0xFF, 0xE1, (byte)(iLength >> 8), (byte)iLength }, 0, 4);
			oOut.Write(System.Text.Encoding.ASCII.GetBytes("Exif\0\0"), 0, 6);
			oTiff.WriteTo(oOut);
			oOut.Write(abJpeg, 2, abJpeg.Length - 2);
			return oOut.ToArray();
		}

		static void Entry(BinaryWriter w, int iTag, int iType, int iCount, int iValue)
		{
			w.Write((short)iTag);
			w.Write((short)iType);
			w.Write(iCount);
			w.Write(iValue);
		}
	}
}
