/*
 * Builds Explorer thumbnails for .pet files by prefixing the file's trailing bytes with a fixed
 * header and decoding them as a bitmap with one palette colour made transparent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using SharpShell.Attributes;
using SharpShell.SharpThumbnailHandler;

namespace PetzThumbnails
{
    [ComVisible(true)]
    [COMServerAssociation(AssociationType.FileExtension, ".pet")]

    public class PetzThumbnailHandler : SharpThumbnailHandler
    {
        private static readonly byte[] RequiredHeader = new byte[] { 0x42, 0x4D, 0xF6, 0x25, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x36, 0x04, 0x00, 0x00 };

        protected override Bitmap GetThumbnailImage(uint width)
        {
            // Positions the stream 13704 bytes before its end, so only that trailing block is
            // copied below.
            SelectedItemStream.Seek(-13704L, SeekOrigin.End);
            
            using (var stream = new MemoryStream())
            {
                // The header goes first so Bitmap decodes header and copied bytes as one image.
                stream.Write(RequiredHeader, 0, RequiredHeader.Length);
                SelectedItemStream.CopyTo(stream);
                var image = new Bitmap(stream);
                var color = image.Palette.Entries[253]; // palette entry used by Petz as the transparency color
                image.MakeTransparent(color);

                return image;
            }
        }
    }
}
