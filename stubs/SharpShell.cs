// Stands in for SharpShell, which no registry here serves.
using System;
using System.Drawing;
using System.IO;

namespace SharpShell.Attributes
{
    public enum AssociationType
    {
        FileExtension
    }

    public class COMServerAssociationAttribute : Attribute
    {
        /// <summary>
        /// Arguments are dropped here; SharpShell's attribute keeps them for registration.
        /// </summary>
        public COMServerAssociationAttribute(AssociationType associationType, params string[] associations)
        {
        }
    }
}

namespace SharpShell.SharpThumbnailHandler
{
    public abstract class SharpThumbnailHandler
    {
        protected Stream SelectedItemStream;

        protected abstract Bitmap GetThumbnailImage(uint width);

        // Explorer's part.
        public Bitmap GetThumbnail(Stream selectedItemStream, uint width)
        {
            SelectedItemStream = selectedItemStream;
            return GetThumbnailImage(width);
        }
    }
}
