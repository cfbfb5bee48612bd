using System;
using System.Drawing.Imaging;
using System.IO;

namespace PicView.Tests
{
	/// <summary>
	/// A 64x48 JPEG with an EXIF block: Make "TestCam" in IFD0, exposure time 1/125 and F-number
	/// 28/10 in the EXIF IFD.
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
			// IFD0 at 8 (2 entries), EXIF IFD at 38 (2 entries), values from 68 on
			w.Write((short)2);
			Entry(w, 0x010F, 2, 8, 68);
			Entry(w, 0x8769, 4, 1, 38);
			w.Write(0);
			w.Write((short)2);
			Entry(w, 0x829A, 5, 1, 76);
			Entry(w, 0x829D, 5, 1, 84);
			w.Write(0);
			w.Write(System.Text.Encoding.ASCII.GetBytes("TestCam\0"));
			w.Write(1); w.Write(125);
			w.Write(28); w.Write(10);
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
