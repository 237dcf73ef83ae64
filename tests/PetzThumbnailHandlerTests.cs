/*
 * Feeds the handler a hand-built 8-bit bitmap; palette index 253 must not render magenta, and
 * index 1 must keep its grey.
 */
using System.Drawing;
using System.IO;
using PetzThumbnails;
using Xunit;

public class PetzThumbnailHandlerTests
{
    [Fact]
    public void ClearsPaletteEntry253Only()
    {
        var file = new MemoryStream();
        var writer = new BinaryWriter(file);
        writer.Write(new byte[5]);
        // 80 x 158, 8-bit: header, palette (253 magenta, others grey), pixels.
        foreach (var field in new[] { 40, 80, 158, 0x80001, 0, 12640, 0, 0, 0, 0 })
            writer.Write(field);
        for (var i = 0; i < 256; i++)
            writer.Write(i == 253 ? 0xFF00FF : i * 0x10101);
        // Rows are stored bottom-up, so index 253 fills rows 79 to 157.
        for (var i = 0; i < 12640; i++)
            writer.Write((byte)(i < 6320 ? 253 : 1));

        var image = new PetzThumbnailHandler().GetThumbnail(file, 256);

        Assert.NotEqual(Color.Magenta.ToArgb(), image.GetPixel(0, 157).ToArgb());
        Assert.Equal(Color.FromArgb(1, 1, 1).ToArgb(), image.GetPixel(0, 0).ToArgb());
    }
}
