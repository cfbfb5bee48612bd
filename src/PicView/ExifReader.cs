#region Using

using System;
using System.Collections;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
#endregion

namespace PicView
{
    /// <summary>
    /// Maps the numeric ids of image property items to names, then decodes each item into display
    /// text. The decoding depends on the item's Type and, for some tags, on its Id.
    /// </summary>
    public class ExifReader
    {
        /// <summary>
        /// Keys are boxed ints. Hashtable matches them by value, so the lookup with pdItem.Id finds
        /// them. Add throws on a duplicate id, so every id in the constructor must be unique.
        /// </summary>
        public Hashtable PropertyIds = new Hashtable();
        /// <summary>
        /// Keyed by tag name and holds CExifData entries. It is filled only by ReadProperties.
        /// </summary>
        public Hashtable ExifData = new Hashtable();

        public ExifReader()
        {
            PropertyIds.Add(0x00, "GpsVer"); 						// GPS Tag version  Byte 	
            PropertyIds.Add(0x01, "GpsLatitudeRef"); 				// North or South Latitude Ascii 	
            PropertyIds.Add(0x02, "GpsLatitude");  					// Latitude  Rational 	
            PropertyIds.Add(0x03, "GpsLongitudeRef");  				// East or West Longitude Ascii 	
            PropertyIds.Add(0x04, "GpsLongitude");  				// Longitude  Rational 	
            PropertyIds.Add(0x05, "GpsAltitudeRef"); 				// Altitude reference  Byte 	
            PropertyIds.Add(0x06, "GpsAltitude");  					// Altitude  Rational 	
            PropertyIds.Add(0x07, "GpsGpsTime");  					// GPS time (atomic clock)  Rational 	
            PropertyIds.Add(0x08, "GpsGpsSatellites");  			// Satellites used for measurement  Ascii 	
            PropertyIds.Add(0x09, "GpsGpsStatus");  				// Receiver status  Ascii 	
            PropertyIds.Add(0x0a, "GpsGpsMeasureMode");  			// Measurement Mode  Ascii 	
            PropertyIds.Add(0xb, "GpsGpsDop");  					// Measurement sensitivity  Rational 	
            PropertyIds.Add(0x0c, "GpsSpeedRef");  					// Speed unit (km/h, mph, kn)  Ascii 	
            PropertyIds.Add(0x0d, "GpsSpeed");  					// Speed of GPS receiver  Rational 	
            PropertyIds.Add(0x0e, "GpsTrackRef");  					// Reference for direction of movement  Ascii 	
            PropertyIds.Add(0x0f, "GpsTrack");    					// Direction of movement  Rational 	
            PropertyIds.Add(0x10, "GpsImgDirRef");  				// Reference for direction of image  Ascii 	
            PropertyIds.Add(0x11, "GpsImgDir");  					// Direction of image  Rational 	
            PropertyIds.Add(0x12, "GpsMapDatum");  					// Geodetic survey data used  Ascii 	
            PropertyIds.Add(0x13, "GpsDestLatRef"); 				// Reference for latitude of destination  Ascii 	
            PropertyIds.Add(0x14, "GpsDestLat"); 					// Latitude of destination  Rational 	
            PropertyIds.Add(0x15, "GpsDestLongRef");  				// Reference for longitude of destination  Ascii 	
            PropertyIds.Add(0x16, "GpsDestLong");  					// Longitude of destination  Rational 	
            PropertyIds.Add(0x17, "GpsDestBearRef");  				// Reference for bearing of destination  Ascii 	
            PropertyIds.Add(0x18, "GpsDestBear");  					// Bearing of destination  Rational 	
            PropertyIds.Add(0x19, "GpsDestDistRef");  				// Reference for distance to destination  Ascii 	
            PropertyIds.Add(0x1a, "GpsDestDist");  					// Distance to destination  Rational 	
            PropertyIds.Add(0xfe, "NewSubfileType");  				// A general indication of the kind of data contained in this subfile.  Long 	
            PropertyIds.Add(0xff, "SubfileType");  					// A general indication of the kind of data contained in this subfile.  Short 	
            PropertyIds.Add(0x100, "ImageWidth");  					// Image width  Short/Long 	
            PropertyIds.Add(0x101, "ImageHeight");  				// Image height  Short/Long 	
            PropertyIds.Add(0x102, "BitsPerSample");  				// Number of bits per component  Short 3 	
            PropertyIds.Add(0x103, "Compression");  				// Compression scheme  Short 	
            PropertyIds.Add(0x106, "PhotometricInterp");  			// Pixel composition  Short 	
            PropertyIds.Add(0x107, "ThreshHolding");  				// Thesholding information used to reduce the number of tones  Short 	
            PropertyIds.Add(0x108, "CellWidth");  					// The width of the dithering or halftoning matrix used to create a dithered or halftoned bilevel file  Short 	
            PropertyIds.Add(0x109, "CellHeight"); 					// The height of the dithering or halftoning matrix used to create a dithered or halftoned bilevel file  Short 	
            PropertyIds.Add(0x10A, "FillOrder");  					// The logical order of bits within a byte  Short 	
            PropertyIds.Add(0x10d, "DocumentName");  				// The name of the document from which this image was scanned  Ascii 	
            PropertyIds.Add(0x10e, "ImageDescription");  			// A character string giving the title of the image  Ascii 	
            PropertyIds.Add(0x10f, "EquipMake");  					// The manufacturer of the scanner or digitizer used to create this TIFF file  Ascii 	
            PropertyIds.Add(0x110, "EquipModel");  					// The model of the scanner or digitizer used to create this TIFF file  Ascii 	
            PropertyIds.Add(0x111, "StripOffsets");    				// The byte offset of each strip  Short/Long 	
            PropertyIds.Add(0x112, "Orientation");    				// The orientation of the image with respect to the rows and columns  Short 	
            PropertyIds.Add(0x115, "SamplesPerPixel");				// The number of components per pixel  Short 	
            PropertyIds.Add(0x116, "RowsPerStrip");  				// The number of rows per strip  Short/Long 	
            PropertyIds.Add(0x117, "StripBytesCount");  			// The total number of bytes in each strip  Long/Short 	
            PropertyIds.Add(0x118, "MinSampleValue");  				// The minimum component value used  Short 	
            PropertyIds.Add(0x119, "MaxSampleValue");  				// The maximum component value used  Short 	
            PropertyIds.Add(0x11A, "XResolution");  				// The number of pixels per ResolutionUnit in the ImageWidth direction  Rational 	
            PropertyIds.Add(0x11b, "YResolution");  				// The number of pixels per ResolutionUnit in the ImageLength direction  Rational 	
            PropertyIds.Add(0x11C, "PlanarConfig");   				// How the components of each pixel are stored  Short 	
            PropertyIds.Add(0x11D, "PageName");  					// The name of the page from which this image was scanned  Ascii 	
            PropertyIds.Add(0x11E, "XPosition");  					// X position of the image  Rational 	
            PropertyIds.Add(0x11F, "YPosition");  					// Y position of the image  Rational 	
            PropertyIds.Add(0x120, "FreeOffset");  					// For each string of contiguous unused bytes in a TIFF file, the byte offset of the string  Long 	
            PropertyIds.Add(0x121, "FreeByteCounts");  				// For each string of contiguous unused bytes in a TIFF file, the number of bytes in the string  Long 	
            PropertyIds.Add(0x122, "GrayResponseUnit");  			// The precision of the information contained in the GrayResponseCurve  Short 	
            PropertyIds.Add(0x123, "GrayResponseCurve");   			// For grayscale data, the optical density of each possible pixel value  Short 	
            PropertyIds.Add(0x124, "T4Option");  					// Options for Group 3 Fax compression  Long 	
            PropertyIds.Add(0x125, "T6Option");  					// Options for Group 4 Fax compression  Long 	
            PropertyIds.Add(0x128, "ResolutionUnit");   			// The unit of measurement for XResolution and YResolution  Short 	
            PropertyIds.Add(0x129, "PageNumber");  					// The page number of the page from which this image was scanned  Short 	
            PropertyIds.Add(0x12D, "TransferFunction");  			// Describes a transfer function for the image in tabular style  Short 	
            PropertyIds.Add(0x131, "SoftwareUsed");  				// This tag records the name and version of the software package(s) used to create the image  Ascii 	
            PropertyIds.Add(0x132, "DateTime");  					// Date and time of image creation  Ascii 	
            PropertyIds.Add(0x13B, "Artist");  						// This tag records the name of the camera owner, photographer or image creator  Ascii 	
            PropertyIds.Add(0x13C, "HostComputer");  				// This tag records information about the host computer used to generate the image  Ascii 	
            PropertyIds.Add(0x13D, "Predictor");  					// A predictor is a mathematical operator that is applied to the image data before an encoding scheme is applied  Short 	
            PropertyIds.Add(0x13E, "WhitePoint");  					// The chromaticity of the white point of the image  Rational 	
            PropertyIds.Add(0x13F, "PrimaryChromaticities");  		// The chromaticities of the primaries of the image  Rational 	
            PropertyIds.Add(0x140, "ColorMap");  					// A color map for palette color images  Short 	
            PropertyIds.Add(0x141, "HalftoneHints");  				// Conveys to the halftone function the range of gray levels within a colorimetrically-specified image that should retain tonal detail  Short 	
            PropertyIds.Add(0x142, "TileWidth");  					// The tile width in pixels  Short 	
            PropertyIds.Add(0x143, "TileLength");  					// The tile length (height) in pixels  Short 	
            PropertyIds.Add(0x144, "TileOffset");  					// For each tile, the byte offset of that tile  Long 	
            PropertyIds.Add(0x145, "TileByteCounts");  				// For each tile, the number of (compressed) bytes in that tile  Long 	
            PropertyIds.Add(0x14C, "InkSet"); 						// The set of inks used in a separated (PhotometricInterpretation=5) image  Short 	
            PropertyIds.Add(0x14D, "InkNames");  					// The name of each ink used in a separated (PhotometricInterpretation=5) image  Ascii 	
            PropertyIds.Add(0x14E, "NumberOfInks");  				// The number of inks  Short 	
            PropertyIds.Add(0x150, "DotRange");  					// The component values that correspond to a 0% dot and 100% dot  Byte or Short 	
            PropertyIds.Add(0x151, "TargetPrinter");  				// A description of the printing environment for which this separation is intended  Ascii 	
            PropertyIds.Add(0x152, "ExtraSamples");  				// Specifies that each pixel has m extra components whose interpretation is defined by one of the values listed below.  Byte 	
            PropertyIds.Add(0x153, "SampleFormat");  				// Specifies how to interpret each data sample in a pixel  Short 	
            PropertyIds.Add(0x154, "SMinSampleValue");  			// Specifies the minimum sample value  Short 	
            PropertyIds.Add(0x155, "SMaxSampleValue");  			// Specifies the maximum sample value  Short 	
            PropertyIds.Add(0x156, "TransferRange");  				// Expands the range of the TransferFunction  Short 3 * 2^BitsPerSample 	
            PropertyIds.Add(0x200, "JPEGProc");  					// This field indicates the process used to produce the compressed data  Short 	
            PropertyIds.Add(0x201, "JPEGInterFormat");  			// The offset to the start byte (SOI) of JPEG compressed thumbnail data  Long 	
            PropertyIds.Add(0x202, "JPEGInterLength");  			// The number of bytes of JPEG compressed thumbnail data  Long 	
            PropertyIds.Add(0x203, "JPEGRestartInterval");  		// The value of Ri in a DRI marker segment  Short 	
            PropertyIds.Add(0x205, "JPEGLosslessPredictors");  		// One predictor value per component, in component order  Short 	
            PropertyIds.Add(0x206, "JPEGPointTransforms");  		// Point transform value per component, in component order  Short 	
            PropertyIds.Add(0x207, "JPEGQTables");  				// Offsets to the start byte (SOI) of the quantization table for each component, in component order.  Long 	
            PropertyIds.Add(0x208, "JPEGDCTables");  				// Offsets to the DC Huffman tables or lossless Huffman tables for each component, in component order.  Long 	
            PropertyIds.Add(0x209, "JPEGACTables");  				// Offsets to the Huffmann AC tables for each component, in component order  Long 	
            PropertyIds.Add(0x211, "YCbCrCoefficients");  			// The matrix coefficients for transformation from RGB to YCbCr image data  Rational 3 	
            PropertyIds.Add(0x212, "YCbCrSubsampling");  			// The sampling ratio of chrominance components in relation to the luminance component  Short 	
            PropertyIds.Add(0x213, "YCbCrPositioning");  			// The position of chrominance components in relation to the luminance component  Short 	
            PropertyIds.Add(0x214, "REFBlackWhite");  				// The reference black point value and reference white point value  Long 	
            PropertyIds.Add(0x301, "Gamma");  						// Gamma  Short 	
            PropertyIds.Add(0x302, "ICCProfileDescriptor"); 		// ICC profile descriptor  Byte 	
            PropertyIds.Add(0x303, "SRGBRenderingIntent");  		// SRGB rendering intent  Byte 	
            PropertyIds.Add(0x320, "ImageTitle");  					// Image title  Ascii 	
            PropertyIds.Add(0x5001, "ResolutionXUnit");  			// Resolution in width direction  Unit not specified  Long 	
            PropertyIds.Add(0x5002, "ResolutionYUnit");  			// Resolution in height direction  Unit not specified  Long 	
            PropertyIds.Add(0x5003, "ResolutionXLengthUnit");  		// Resolution in width direction  Unit is cm  Long 	
            PropertyIds.Add(0x5004, "ResolutionYLengthUnit");  		// Resolution in height direction  Unit is cm  Long 	
            PropertyIds.Add(0x5005, "PrintFlags");  				// Print flags  If this attribute and PrintFlagsVersion are included, both must agree with the Print Image Matching (PIM) valuesin the PRINT Image Matching attribute if it is present. Mainly recorded by FinePixS1Pro, S5000  Short 	
            PropertyIds.Add(0x5006, "PrintFlagsVersion");  			// Print flags version  See PrintFlags  Short 	
            PropertyIds.Add(0x5007, "PrintFlagsCrop");  			// Crop flags  Recorded by FinePixS1Pro. Indicates whether the image should be cropped or not  Long 	
            PropertyIds.Add(0x5008, "PrintFlagsBleedWidth");  		// Extreme margin width (gap expected on margin side).  See PrintFlags  Long 	
            PropertyIds.Add(0x5009, "PrintFlagsBleedWidthScale");  	// Extreme margin width scale. See PrintFlags Short 	
            PropertyIds.Add(0x500A, "HalftoneLPI");  				// Halftone frequency. Recorded by FinePixS1Pro  Long 	
            PropertyIds.Add(0x500B, "HalftoneLPIUnit");  			// Halftone frequency unit. See HalftoneLPI Short 	
            PropertyIds.Add(0x500C, "HalftoneDegree");  			// Halftone degree. Recorded by FinePixS1Pro  Long 	
            PropertyIds.Add(0x500D, "HalftoneShape");  				// Halftone shape. Grid configuration. Recorded by FinePixS1Pro  Short 	
            PropertyIds.Add(0x500E, "HalftoneMisc");  				// Halftone setting value. Recorded by FinePixS1Pro  Short 	
            PropertyIds.Add(0x500F, "HalftoneScreen");  			// Output screen. Recorded by FinePixS1Pro  Short 	
            PropertyIds.Add(0x5010, "JPEGQuality");  				// JPEG quality in userProcessing. Recorded by FinePixS1Pro  Byte 	
            PropertyIds.Add(0x5011, "GridSize");  					// Grid interval (printer dependant).  Recorded by FinePixS1Pro  Byte 	
            PropertyIds.Add(0x5012, "ThumbnailFormat");  			// Thumbnail file format. Recorded by FinePixS1Pro  Byte 	
            PropertyIds.Add(0x5013, "ThumbnailWidth");  			// Thumbnail width. Recorded by FinePixS1Pro  Byte 	
            PropertyIds.Add(0x5014, "ThumbnailHeight");  			// Thumbnail height. Recorded by FinePixS1Pro  Short 	
            PropertyIds.Add(0x5015, "ThumbnailColorDepth"); 		// Thumbnail color depth. Recorded by FinePixS1Pro  Short 	
            PropertyIds.Add(0x5016, "ThumbnailPlanes");  			// Thumbnail planes Recorded by FinePixS1Pro  Byte 	
            PropertyIds.Add(0x5017, "ThumbnailRawBytes");  			// Thumbnail raw data bytes. Recorded by FinePixS1Pro  Byte 	
            PropertyIds.Add(0x5018, "ThumbnailSize");  				// Thumbnail data size. Recorded by FinePixS1Pro  Byte 	
            PropertyIds.Add(0x5019, "ThumbnailCompressedSize");  	// Thumbnail compressed data size. Recorded by FinePixS1Pro  Byte 	
            PropertyIds.Add(0x501A, "ColorTransferFunction");  		// For color images, defines a transfer function that maps pixel values into brightness values  Short 	
            PropertyIds.Add(0x501B, "ThumbnailData");  				// Thumbnail data Byte 	
            PropertyIds.Add(0x5020, "ThumbnailImageWidth");			// Thumbnail width   Short/Long 	
            PropertyIds.Add(0x5021, "ThumbnailImageHeight");		// Thumbnail height   Short/Long 	
            PropertyIds.Add(0x5022, "ThumbnailBitsPerSample");		// Number of bits per component  Short 	
            PropertyIds.Add(0x5023, "ThumbnailCompression");		// Compression scheme  Short 	
            PropertyIds.Add(0x5024, "ThumbnailPhotometricInterp"); 	// Pixel composition  Short 	
            PropertyIds.Add(0x5025, "ThumbnailImageDescription"); 	// Image Tile  Ascii 	
            PropertyIds.Add(0x5026, "ThumbnailEquipMake"); 			// Manufacturer of the equipment used to record the thumbnail  Ascii 	
            PropertyIds.Add(0x5027, "ThumbnailEquipModel"); 		// Model of the equipment used to record the thumbnaiil  Ascii 	
            PropertyIds.Add(0x5028, "ThumbnailStripOffsets"); 		// The byte offset of the strip.  Short/Long 	
            PropertyIds.Add(0x5029, "ThumbnailOrientation"); 		// The orientation of the thumbnail with respect to the rows and columns  Short 	
            PropertyIds.Add(0x502A, "ThumbnailSamplesPerPixel"); 	// Number of components  Short 	
            PropertyIds.Add(0x502B, "ThumbnailRowsPerStrip"); 		// Number of rows per strip  Short/Long 	
            PropertyIds.Add(0x502C, "ThumbnailStripBytesCount");	// Bytes per compressed strip  Long/Short 	
            PropertyIds.Add(0x502D, "ThumbnailResolutionX"); 		// Horizontal resolution of the thumbnail image  Rational 	
            PropertyIds.Add(0x502E, "ThumbnailResolutionY"); 		// Vertical resolution of the thumbnail image Rational 	
            PropertyIds.Add(0x502F, "ThumbnailPlanarConfig"); 		// Thumbnail Image Configuration Short 	
            PropertyIds.Add(0x5030, "ThumbnailResolutionUnit"); 	// Unit of thumbnail resolution Short 	
            PropertyIds.Add(0x5031, "ThumbnailTransferFunction"); 	// Thumbnail gamma value correction  Short 	
            PropertyIds.Add(0x5032, "ThumbnailSoftwareUsed"); 		// Thumbnail firmware version number  Ascii 	
            PropertyIds.Add(0x5033, "ThumbnailDateTime"); 			// Thumbnail date and time  Format: Year:Month:Day Hour:Minute:Second, 19 Bytes + NULL terminator Ascii 	
            PropertyIds.Add(0x5034, "ThumbnailArtist"); 			// Name of the thumbnail producer  Ascii 	
            PropertyIds.Add(0x5035, "ThumbnailWhitePoint"); 		// Reference white point of the thumbnail image  Rational 	
            PropertyIds.Add(0x5036, "ThumbnailPrimaryChromaticities"); 	// Display chromaticity of the red, green, and blue primaries and the white point of the display device  Rational 	
            PropertyIds.Add(0x5037, "ThumbnailYCbCrCoefficients"); // Matrix coefficients for RGB to theYCbBr conversion  Rational 	
            PropertyIds.Add(0x5038, "ThumbnailYCbCrSubsampling"); 	// Ratio of the thumbnail image's chrominance components to the luminance component  Short 	
            PropertyIds.Add(0x5039, "ThumbnailYCbCrPositioning");	// Position of the luminance and chrominance components of the thumbnail image.  Short 	
            PropertyIds.Add(0x503A, "ThumbnailRefBlackWhite"); 		// Color reference value  Long 	
            PropertyIds.Add(0x503B, "ThumbnailCopyRight"); 		// Copyright information  Ascii 	
            PropertyIds.Add(0x5090, "LuminanceTable"); 				// Luminance quantization table  Short 	
            PropertyIds.Add(0x5091, "ChrominanceTable"); 			// Chrominance quantization table  Short 	
            PropertyIds.Add(0x5100, "FrameDelay"); 					// Frame delay time (1/100 sec.)  Byte 	
            PropertyIds.Add(0x5101, "LoopCount"); 					// Animation repeat count (0 = inf. loops)  Byte 	
            PropertyIds.Add(0x5102, "GlobalPalette"); 				// Valid spectrum (in global palette)  Byte 	
            PropertyIds.Add(0x5103, "IndexBackground"); 			// Index color of background pixel  Byte 	
            PropertyIds.Add(0x5104, "IndexTransparent"); 			// Index color of transparent pixel  Byte 	
            PropertyIds.Add(0x5110, "PixelUnit"); 					// Unit specifier for pixel/unit resolution attribute  Byte 	
            PropertyIds.Add(0x5111, "PixelPerUnitX"); 				// Horizontal pixels per meter  Long 	
            PropertyIds.Add(0x5112, "PixelPerUnitY"); 				// Vertical pixels per meter  Long 	
            PropertyIds.Add(0x5113, "PaletteHistogram"); 			// Pallet histogram  Long 	
            PropertyIds.Add(0x8298, "Copyright"); 					// Copyright holder  Ascii 	
            PropertyIds.Add(0x829a, "ExifExposureTime"); 			// Exposure time (in seconds)  Rational 	
            PropertyIds.Add(0x829d, "ExifFNumber"); 				// F Number  Rational 	
            PropertyIds.Add(0x8769, "ExifIFD"); 					// Pointer to Exif-related data  Long 	
            PropertyIds.Add(0x8773, "ICCProfile"); 					// ICC profile data  Undefined 	
            PropertyIds.Add(0x8822, "ExifExposureProg"); 			// Exposure Program  Short 	
            PropertyIds.Add(0x8824, "ExifSpectralSense"); 			// Spectral Sensitivity  Ascii 	
            PropertyIds.Add(0x8825, "GpsIFD"); 						// Pointer to Exif-related data for GPS  Long 	
            PropertyIds.Add(0x8827, "ExifISOSpeed"); 				// ISO Speed Ratings  Short 	
            PropertyIds.Add(0x8828, "ExifOECF"); 					// Optoelectronic conversion factor  Undefined 	
            PropertyIds.Add(0x9000, "ExifVer"); 					// Exif version  Undefined 	
            PropertyIds.Add(0x9003, "ExifDTOrig"); 					// Date and time of original data generation  String 	
            PropertyIds.Add(0x9004, "ExifDTDigitized"); 			// Date and time of digital data generation  String 	
            PropertyIds.Add(0x9101, "ExifCompConfig"); 				// Arrangement of 	
            PropertyIds.Add(0x9102, "ExifCompBPP"); 				// Image compression mode  Rational 	
            PropertyIds.Add(0x9201, "ExifShutterSpeed"); 			// Shutter speed  Rational 	
            PropertyIds.Add(0x9202, "ExifAperture"); 				// Lens aperture  Rational 	
            PropertyIds.Add(0x9203, "ExifBrightness"); 				// Value of brightness  Rational 	
            PropertyIds.Add(0x9204, "ExifExposureBias"); 			// Exposure bias  Rational 	
            PropertyIds.Add(0x9205, "ExifMaxAperture"); 			// Smallest F number 	
            PropertyIds.Add(0x9206, "ExifSubjectDist"); 			// Subject distance  Rational 	
            PropertyIds.Add(0x9207, "ExifMeteringMode"); 			// Metering mode  Short 	
            PropertyIds.Add(0x9208, "ExifLightSource"); 			// Light source  Short 	
            PropertyIds.Add(0x9209, "ExifFlash"); 					// Flash  Short 	
            PropertyIds.Add(0x920A, "ExifFocalLength"); 			// Lens focal length  Rational 	
            PropertyIds.Add(0x927C, "ExifMakerNote"); 				// Maker Note Undefined 	
            PropertyIds.Add(0x9286, "ExifUserComment"); 			// User comment  Undefined 	
            PropertyIds.Add(0x9290, "ExifDTSubsec"); 				// DateTime subseconds  Ascii 	
            PropertyIds.Add(0x9291, "ExifDTOrigSS"); 				// DateTimeOriginal subseconds  Ascii 	
            PropertyIds.Add(0x9292, "ExifDTDigSS"); 				// DateTimeDigitized subseconds Ascii 	
            PropertyIds.Add(0x9c9b, "Title"); 						// Title tag used by IELoadPicture  Unicode 	
            PropertyIds.Add(0x9c9c, "Comments"); 					// Comments tag used by IELoadPicture  Unicode 	
            PropertyIds.Add(0x9c9d, "Author"); 						// Author tag used by IELoadPicture  Unicode 	
            PropertyIds.Add(0x9c9e, "Keywords"); 					// Keywords tag used by IELoadPicture  Unicode 	
            PropertyIds.Add(0x9c9f, "Subject"); 					// Subject tag used by IELoadPicture  Unicode 	
            PropertyIds.Add(0xA000, "ExifFPXVer"); 					// Type not defined  Undefined 	
            PropertyIds.Add(0xA001, "ExifColorSpace"); 				// Color space information tag  Short 	
            PropertyIds.Add(0xA002, "ExifPixXDim"); 				// Valid image width  Short/Long 	
            PropertyIds.Add(0xA003, "ExifPixYDim"); 				// Valid image height  Short/Long 	
            PropertyIds.Add(0xA004, "ExifRelatedWav"); 				// Related audio file  Ascii 	
            PropertyIds.Add(0xA005, "ExifInterop"); 				// Interoperability arribute  Long 	
            PropertyIds.Add(0xA20B, "ExifFlashEnergy"); 			// Flash energy  Rational 	
            PropertyIds.Add(0xA20C, "ExifSpatialFR"); // Spatial frequency response
            PropertyIds.Add(0xA20E, "ExifFocalXRes"); 				// Focal plane X resolution  Rational 	
            PropertyIds.Add(0xA20F, "ExifFocalYRes"); 				// Focal plane Y resolution  Rational 	
            PropertyIds.Add(0xA210, "ExifFocalResUnit"); 			// Focal plane resolution unit  Short 	
            PropertyIds.Add(0xA214, "ExifSubjectLoc"); 				// Subject location  Short 	
            PropertyIds.Add(0xA215, "ExifExposureIndex"); 			// Exposure index  Rational 	
            PropertyIds.Add(0xA217, "ExifSensingMethod"); 			// Sensing method  Short 	
            PropertyIds.Add(0xa300, "ExifFileSource"); 			// File source Undefined 	
            PropertyIds.Add(0xA301, "ExifSceneType"); 				// Scene type  Undefined 	
            PropertyIds.Add(0xA302, "ExifCfaPattern"); 				// CFA pattern  Undefined 	
        }

        public string GetPropertyString(string sPropertyName)
        {
            // The lookup key is the name string from PropertyIds, for example "ExifFNumber", and
            // not the numeric id.
            CExifData pdItem = (CExifData)ExifData[sPropertyName];

            // A name that is unknown or missing gives an empty string rather than null, so callers
            // cannot tell a missing tag from one whose text was left empty.
            if (pdItem == null)
                return "";

            return pdItem.ValueString;
        }

        public bool ReadProperties(Image imgImage)
        {
            if (imgImage == null)     
                return false;

            // An image with no property items returns false, just like a null image, and ExifData
            // is left untouched. Calling this again on another image adds to entries from earlier
            // calls rather than replacing them.
            if (imgImage.PropertyItems.Length < 1)
                return false;

            foreach (PropertyItem pdItem in imgImage.PropertyItems)
            {
                string sName = (string)PropertyIds[pdItem.Id];
                // Ids that are not in PropertyIds are skipped completely and never reach ExifData.
                if (sName != null)
                {
                    CExifData d = new CExifData();

                    d.Key = sName;
                    d.Id = pdItem.Id;
                    d.Type = pdItem.Type;
                    d.Len = pdItem.Len;
                    d.Value = pdItem.Value;

                    switch (pdItem.Type)
                    {
                        case 1: // byte
                            // Tags 0x9C9B..0x9C9F are stored as byte arrays but hold UTF-16 text,
                            // so they are decoded as Unicode with the trailing two-byte null
                            // trimmed.
                            if (d.Id >= 0x9C9B && d.Id <= 0x9c9f) // ExtendedProperty-Tags
                                d.ValueString = GetExifStringUnicode(pdItem.Value, true);
                            else
                                d.ValueString = GetExifString(pdItem.Value, false);
                            break;

                        case 2: // ascii
                            d.ValueString = GetExifString(pdItem.Value, true);
                            break;

                        case 3: // uint16
                            // GetExifUInt16 returns 0 when the item holds more or fewer than
                            // exactly 2 bytes. Multi-count shorts therefore read as 0 and fall
                            // into the default or "unknown" texts.
                            d.ValueLong = GetExifUInt16(pdItem.Value);
                            switch (d.Id)
                            {
                                case 0x100: // image width
                                case 0x101: // image height
                                    // The "#,##0" format groups digits using the current culture,
                                    // so 4000 can show as "4,000" or "4.000" depending on the
                                    // locale.
                                    d.ValueString = Lang.GetStr("Exif.Pixel", "{0} Punkte", d.ValueLong.ToString("#,##0"));
                                    break;

                                case 0x128:
                                case 0x11a:
                                case 0x11b: // image resolution
                                    // This shared case branches only on whether ValueLong equals 3
                                    // to produce a unit name. XResolution and YResolution
                                    // therefore show a unit text and not a number.
                                    if (d.ValueLong == 3)
                                        d.ValueString = Lang.GetStr("Exif.ResolutionCM", "Punkte pro Zentimeter");
                                    else
                                        d.ValueString = Lang.GetStr("Exif.ResolutionDPI", "Punkte pro Zoll (DPI)");
                                    break;

                                case 0x102: // bits per sample
                                case 0x5090: // luminance table
                                case 0x5091: // chrominance table
                                    d.ValueString = "";
                                    break;
                                
                                case 0x8822: // Exposure Program
                                    switch (d.ValueLong)
                                    {
                                        case 1: d.ValueString = Lang.GetStr("Exif.ExposureProgManual", "Manuell"); break;
                                        case 2: d.ValueString = Lang.GetStr("Exif.ExposureProgNormal", "Normal"); break;
                                        case 3: d.ValueString = Lang.GetStr("Exif.ExposureProgAperture", "Blendenpriorität"); break;
                                        case 4: d.ValueString = Lang.GetStr("Exif.ExposureProgShutter", "Verschlusspriorität"); break;
                                        case 5: d.ValueString = Lang.GetStr("Exif.ExposureProgCreative", "Kreativ"); break;
                                        case 6: d.ValueString = Lang.GetStr("Exif.ExposureProgAction", "Bewegung"); break;
                                        case 7: d.ValueString = Lang.GetStr("Exif.ExposureProgPortrait", "Portrait"); break;
                                        case 8: d.ValueString = Lang.GetStr("Exif.ExposureProgLandscape", "Landschaft"); break;
                                        default: d.ValueString = Lang.GetStr("Exif.ExposureProgNotDefined", "Nicht definiert"); break;
                                    }
                                    break;
                                case 0x8827: // ISO Speed Ratings
                                    d.ValueString = Lang.GetStr("Exif.ISOSpeed", "ISO-{0}", d.ValueLong.ToString("#,##0"));
                                    break;
                                case 0x9207: // metering mode
                                    switch (d.ValueLong)
                                    {
                                        case 1: d.ValueString = Lang.GetStr("Exif.MeteringModeAverage", "Durchschnitt"); break;
                                        case 2: d.ValueString = Lang.GetStr("Exif.MeteringModeCenterWeightedAverage", "Mittenbetont"); break;
                                        case 3: d.ValueString = Lang.GetStr("Exif.MeteringModeSpot", "Punkt"); break;
                                        case 4: d.ValueString = Lang.GetStr("Exif.MeteringModeMultiSpot", "Mehrfach-Punkt"); break;
                                        case 5: d.ValueString = Lang.GetStr("Exif.MeteringModePattern", "Muster"); break;
                                        case 6: d.ValueString = Lang.GetStr("Exif.MeteringModePartial", "Teilweise"); break;
                                        case 255: d.ValueString = Lang.GetStr("Exif.MeteringModeOther", "Sonstiger Messmodus"); break;
                                        default: d.ValueString = Lang.GetStr("Exif.MeteringModeUnknown", "Unbekannter Messmodus"); break;
                                    }
                                    break;
                                case 0x9208: // Light source
                                    switch (d.ValueLong)
                                    {
                                        case 1: d.ValueString = Lang.GetStr("Exif.LightSourceDaylight", "Tageslicht"); break;
                                        case 2: d.ValueString = Lang.GetStr("Exif.LightSourceFlourescent", "Leuchtstofflampe"); break;
                                        case 3: d.ValueString = Lang.GetStr("Exif.LightSourceTungsten", "Glühbirne"); break;
                                        case 12: d.ValueString = Lang.GetStr("Exif.LightSourceD75", "D75"); break;
                                        case 17: d.ValueString = Lang.GetStr("Exif.LightSourceStandardLightA", "Standard-Licht A"); break;
                                        case 18: d.ValueString = Lang.GetStr("Exif.LightSourceStandardLightB", "Standard-Licht B"); break;
                                        case 19: d.ValueString = Lang.GetStr("Exif.LightSourceStandardLightC", "Standard-Licht C"); break;
                                        case 20: d.ValueString = Lang.GetStr("Exif.LightSourceD55", "D55"); break;
                                        case 21: d.ValueString = Lang.GetStr("Exif.LightSourceD65", "D65"); break;
                                        case 255: d.ValueString = Lang.GetStr("Exif.LightSourceOther", "Sonstige"); break;
                                        default: d.ValueString = Lang.GetStr("Exif.LightSourceUnknown", "Unbekannt"); break;
                                    }
                                    break;
                                case 0x9209: // Blitzlicht
                                    if (d.ValueLong == 0)
                                        d.ValueString = Lang.GetStr("Exif.FlashNotFired", "Blitzlicht wurde nicht ausgelöst");
                                    else if (d.ValueLong == 1)
                                        d.ValueString = Lang.GetStr("Exif.FlashFired", "Blitzlicht wurde ausgelöst");
                                    else if (d.ValueLong == 5)
                                        d.ValueString = Lang.GetStr("Exif.FlashNotDetected", "Blitzlicht wurde nicht erkannt");
                                    else
                                        d.ValueString = Lang.GetStr("Exif.FlashUnknown", "Unbekannt");
                                    break;
                                case 0xa001: // Farbraum
                                    if (d.ValueLong == 1)
                                        d.ValueString = Lang.GetStr("Exif.ColorSpaceSRGB", "sRGB");
                                    else
                                        d.ValueString = Lang.GetStr("Exif.ColorSpaceUncalibrated", "Nicht kalibriert");
                                    break;

                                default:
                                    d.ValueString = d.ValueLong.ToString("#,##0");
                                    break;
                            }
                            break;

                        case 4: // uint32 
                            d.ValueLong = GetExifUInt32(pdItem.Value);
                            switch (d.Id)
                            {
                                case 0x100: // image width
                                case 0x101: // image height
                                    d.ValueString = Lang.GetStr("Exif.Pixel", "{0} Punkte", d.ValueLong.ToString("#,##0"));
                                    break;

                                default:
                                    d.ValueString = d.ValueLong.ToString("#,##0");
                                    break;
                            }
                            break;

                        case 5: // rational
                            d.ValueRational = GetExifURational(pdItem.Value);

                            switch (d.Id)
                            {
                                case 0x829A: // Exposure time
                                    d.ValueString = Lang.GetStr("Exif.SpeedSeconds", "{0} Sek.", d.ValueRational.ToString("/"));
                                    break;
                                case 0x829D: // F-Number, stored as the number itself
                                    d.ValueString = Lang.GetStr("Exif.FNumAperature", "F/{0}", d.ValueRational.ToDouble().ToString("#,##0.##"));
                                    break;
                                case 0x9202:
                                case 0x9205: // Aperture
                                    // The value is treated as an APEX aperture value and converted
                                    // with F = sqrt(2)^value. Example: 5/1 gives 2^(5/2), which is
                                    // about 5.66, shown as F/5.66.
                                    d.ValueString = Lang.GetStr("Exif.FNumAperature", "F/{0}", Math.Round(Math.Pow(Math.Sqrt(2.0), d.ValueRational.ToDouble()), 2).ToString("#,##0.##"));
                                    break;
                                case 0x920a:    // Focal length
                                    d.ValueString = Lang.GetStr("Exif.FocalLength", "{0} mm", d.ValueRational.ToDouble().ToString("#,##0"));
                                    break;
                                default:
                                    // Whole numbers lose the "/1", so 72/1 shows as "72". Because
                                    // the constructor reduced the fraction, 144/2 also becomes
                                    // 72/1 and is shown the same way.
                                    if (d.ValueRational.GetD() == 1)
                                        d.ValueString = d.ValueRational.ToDouble().ToString("#,##0");
                                    else
                                        d.ValueString = d.ValueRational.ToString("/");
                                    break;
                            }
                            break;

                        case 6: // sbyte
                            d.ValueString = GetExifString(pdItem.Value, false);
                            break;

                        case 7: // sbyte[]
                            d.ValueLong = GetExifInt32(pdItem.Value);
                            switch (d.Id)
                            {
                                case 0x9000: // exif version
                                    d.ValueString = GetExifString(pdItem.Value, false);
                                    try
                                    {
                                        // The 4-byte version text is split after two characters,
                                        // so "0220" becomes 2 and 20, shown as "2.20". If either
                                        // part is not numeric, the exception is swallowed and the
                                        // raw text stays in ValueString.
                                        d.ValueString = Convert.ToInt32(Fnc.StrLeft(d.ValueString, 2)).ToString() + "." + Convert.ToInt32(Fnc.StrMid(d.ValueString, 2)).ToString();
                                    }
                                    catch
                                    {
                                    }

                                    break;

                                case 0xa300: // file source
                                    // 1 = none, 2 = transparency slide, 3 = reflection print, 4 = dig. still cam
                                    d.ValueLong = pdItem.Value[0];
                                    if (d.ValueLong == 3)
                                        d.ValueString = "3";
                                    else
                                        d.ValueString = "";
                                    break;

                                case 0xa302:
                                    // CFA-Pattern
                                    // format: (low byte first)
                                    // Offset Count
                                    //    0  8 Header,
                                    //    8  2 Modulus number of horizontal pixels of CFA pattern
                                    //   10  2 Modulus number of vertical pixels of CFA pattern
                                    //               (Valid CFA pixels start offset 12)
                                    //   12  n CFA values (8 bit data)
                                    //                (n = Modulus horizontal.pixels x Modulus vertical.pixels)
                                    d.ValueString = "";
                                    break;

                                default:
                                    d.ValueString = d.ValueLong.ToString("#,##0");
                                    break;
                            }
                            break;

                        case 8: // ascii[]
                            d.ValueString = GetExifString(pdItem.Value, false);
                            break;

                        case 9: // sbyte[]
                            d.ValueLong = GetExifInt32(pdItem.Value);
                            d.ValueString = GetExifString(pdItem.Value, false);
                            break;

                        case 10: // real[]
                            d.ValueRational = GetExifRational(pdItem.Value);
                            switch (d.Id)
                            {
                                case 0x9201: // shutter
                                    // The value is treated as an APEX time value and shown as
                                    // 1/2^value seconds. Example: 7/1 gives 2^7 = 128, shown as
                                    // "1/128". Only items of type 10 reach this case; an
                                    // unsigned-rational 0x9201 goes through the type 5 branch
                                    // instead.
                                    d.ValueString = Lang.GetStr("Exif.SpeedSeconds", "{0} Sek.", "1/" + Math.Round(Math.Pow(2.0, d.ValueRational.ToDouble()), 2).ToString("#,##0"));
                                    break;

                                case 0x9203: // brightness
                                case 0x9204: // exposure bias
                                    // Brightness and bias are APEX values in EV and shown as they
                                    // are, rounded to two places. Example: -2/3 gives -0.67.
                                    d.ValueString = d.ValueRational.ToDouble().ToString("#,##0.00");
                                    break;

                                default:
                                    d.ValueString = d.ValueRational.ToString("/");
                                    break;
                            }
                            break;

                        default: // ascii[], byte[], undefined[]
                            d.ValueString = GetExifString(pdItem.Value, false);
                            break;
                    }


                    // Only the first item met for each name is kept, so a later item with the same
                    // Key cannot replace it. The switch above has already run for every item,
                    // duplicates included.
                    if (!ExifData.ContainsKey(d.Key)) // nur der erste Anwesende!!!
                        ExifData.Add(d.Key, d);
                }
            }

            return true;
        }

        #region Tools
        string GetExifString(byte[] baBytes, bool bTrimNull)
        {
            int ival = baBytes.Length;

            if (bTrimNull == true)
                if (baBytes[ival - 1] == 0)
                    --ival;
            
            return Encoding.Default.GetString(baBytes, 0, ival);
        }

        string GetExifStringUnicode(byte[] baBytes, bool bTrimNull)
        {
            int ival = baBytes.Length;

            if (bTrimNull == true)
                 if (baBytes[ival-1] == 0 && baBytes[ival-2] == 0)
                    ival-=  2;

            return Encoding.Unicode.GetString(baBytes, 0, ival);
        }

        int GetExifInt16(byte[] baBytes)
        {
            // Any length other than 2 returns 0, so a zero value and a wrong-length value cannot
            // be told apart.
            if (baBytes.Length != 2)
                return 0;

            return (baBytes[1] << 8 | baBytes[0]);
        }

        int GetExifInt32(byte[] baBytes)
        {
            if (baBytes.Length != 4)
                return 0;

            // The bytes are read as little-endian with byte 3 shifted into the sign bit, so FF FF
            // FF FF gives -1.
            return (baBytes[3] << 24 | baBytes[2] << 16 | baBytes[1] << 8 | baBytes[0]);
        }

        UInt32 GetExifUInt16(byte[] baBytes)
        {
            if (baBytes.Length != 2)
                return 0;

            // The value is read as little-endian: bytes 34 12 give 0x1234, which is 4660.
            return Convert.ToUInt16(baBytes[1] << 8 | baBytes[0]);
        }

        UInt32 GetExifUInt32(byte[] baBytes)
        {
            if (baBytes.Length != 4)
                return 0;

            return (UInt32)(baBytes[3] << 24 | baBytes[2] << 16 | baBytes[1] << 8 | baBytes[0]);
        }

        Rational GetExifURational(byte[] baBytes)
        {
            // The first 8 bytes are the first value: numerator, then denominator, both
            // little-endian. Example: bytes 0A 00 00 00 04 00 00 00 give 10/4, which the Rational
            // constructor reduces to 5/2. Further values, such as the minutes and seconds of
            // GpsLatitude, are not read.
            int iHalf = Math.Min(baBytes.Length / 2, 4);
            byte []b1 = new byte[iHalf];
            byte []b2 = new byte[iHalf];
            Array.Copy(baBytes, 0, b1, 0, iHalf);
            Array.Copy(baBytes, iHalf, b2, 0, iHalf);
            
            UInt32 i1 = GetExifUInt32(b1);
            UInt32 i2 = GetExifUInt32(b2);

            return new Rational(i1, i2);
        }

        Rational GetExifRational(byte[] baBytes)
        {
            int iHalf = Math.Min(baBytes.Length / 2, 4);
            byte[] b1 = new byte[iHalf];
            byte[] b2 = new byte[iHalf];
            Array.Copy(baBytes, 0, b1, 0, iHalf);
            Array.Copy(baBytes, iHalf, b2, 0, iHalf);

            // The signed twin of GetExifURational; a negative numerator stays negative, so -2/3 is
            // kept as -2/3 rather than wrapping around.
            int i1 = GetExifInt32(b1);
            int i2 = GetExifInt32(b2);

            return new Rational(i1, i2);
        }

        #endregion

        #region public class CExifData

        /// <summary>
        /// Holds one decoded property item. Only the fields that apply to its type are filled; the
        /// rest keep their defaults.
        /// </summary>
        public class CExifData
        {
            public string Key = "";
            public int Id = -1;
            public int Len = 0;
            public int Type = -1;
            public byte[] Value = null;
            public string ValueString = "";
            public ExifReader.Rational ValueRational = new Rational();
            public long ValueLong = 0;

            public CExifData()
            {
            }
        }
       

        #endregion

        #region public class Rational

        /// <summary>
        /// A fraction that the constructors reduce to lowest terms, for example 10/4 becomes 5/2.
        /// The default constructor gives 0/0.
        /// </summary>
        public class Rational
        {
            #region Private Members
            private long n;
            private long d;
            #endregion // Private Members

            #region Constructors
            //Hauptkonstruktor
            public Rational(int n, int d)
            {
                this.n = n;
                this.d = d;

                // Stellt sicher, dass der Bruch immer maximal gekuerzt ist.
                simplify(ref this.n, ref this.d);
            }

            public Rational(uint n, uint d)
            {
                this.n = n;
                this.d = d;

                // Stellt sicher, dass der Bruch immer maximal gekuerzt ist.
                simplify(ref this.n, ref this.d);
            }

            // Default-Konstruktor
            public Rational()
            {
                n = d = 0;
            }
            #endregion

            #region String und Double-Fragment-Methoden
            public string ToString(string sp)
            {
                // A null separator falls back to "/".
                if (sp == null)
                    sp = "/";
                return n.ToString() + sp + d.ToString();
            }

            public double ToDouble()
            {
                // A zero denominator yields 0 instead of infinity or NaN, so both 0/0 and 5/0
                // display as 0.
                if( d == 0)
                    return 0;
                // The result is rounded to two decimals. Every caller that raises a power to this
                // value works from the rounded number, so 1/3 becomes 0.33.
                return Math.Round(Convert.ToDouble(n) / Convert.ToDouble(d), 2);
            }
            #endregion // String / Double-Fragment-Methoden

            #region Getter
            public long GetN()
            {
                return n;
            }

            public long GetD()
            {
                return d;
            }
            #endregion // Getter

            #region Funktionen
            // Kuerzt den Bruch
            private void simplify(ref long a, ref long b)
            {
                // Optimierung fuer 0/n und 0/0
                if (a == 0 || b == 0)
                {
                    return;
                }
                // Teiler des Zaehlers und des Nenners
                long teiler = euclid(a, b);

                // Bruch kuerzen
                a = a / teiler;
                b = b / teiler;
            }

            // Sucht den groessten gemeinsamen Teiler
            private long euclid(long a, long b)
            {
                if (b == 0)
                {
                    return a;
                }
                else
                {
                    // This is recursive Euclid: euclid(12, 18) goes to euclid(18, 12), then
                    // euclid(12, 6), then euclid(6, 0), and returns 6.
                    return euclid(b, a % b);
                }
            }
            #endregion // Funktionen
        }
        #endregion
    }
}
