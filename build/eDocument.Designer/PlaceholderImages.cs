// Writes the placeholder image lists of the designer's tool box and document map as .resources files:
// each list is an ImageListStreamer holding plain coloured squares (the original images are not in
// the sources). Build and run with Mono from the worktree root:
//   mcs -r:System.Windows.Forms -r:System.Drawing build/eDocument.Designer/PlaceholderImages.cs -out:/tmp/pi.exe
//   mono /tmp/pi.exe 020_eDocumentDesigner/src/Views
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

[Serializable]
class ImageStreamData : ISerializable
{
    private readonly byte[] data;

    public ImageStreamData(byte[] data) { this.data = data; }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.SetType(typeof(ImageListStreamer));
        info.AddValue("Data", data);
    }
}

static class PlaceholderImages
{
    // The image list stream: "MSFt", then (count, byte) runs of: the list header and one bitmap with
    // the images stacked in a single column.
    static byte[] ImageStream(int count)
    {
        var strip = new Bitmap(16, 16 * count, PixelFormat.Format24bppRgb);
        using (var g = Graphics.FromImage(strip))
        {
            g.Clear(Color.White);
            for (int i = 0; i < count; i++)
            {
                var colour = Color.FromArgb((i * 67) % 180 + 50, (i * 131) % 180 + 50, (i * 29) % 180 + 50);
                g.FillRectangle(new SolidBrush(colour), 2, 16 * i + 2, 12, 12);
                g.DrawRectangle(Pens.DimGray, 2, 16 * i + 2, 11, 11);
            }
        }
        var raw = new MemoryStream();
        var w = new BinaryWriter(raw);
        w.Write((ushort)0x4C49); w.Write((ushort)0x101); w.Write((ushort)count); w.Write((ushort)count);
        w.Write((ushort)4); w.Write((ushort)16); w.Write((ushort)16); w.Write(0xFFFFFFFF); w.Write((ushort)0x18);
        for (int i = 0; i < 4; i++) w.Write((short)-1);
        strip.Save(raw, ImageFormat.Bmp);
        byte[] bytes = raw.ToArray();

        var packed = new MemoryStream();
        packed.Write(new byte[] { 77, 83, 70, 116 }, 0, 4);
        for (int i = 0; i < bytes.Length; )
        {
            int run = 1;
            while (i + run < bytes.Length && bytes[i + run] == bytes[i] && run < 255) run++;
            packed.WriteByte((byte)run);
            packed.WriteByte(bytes[i]);
            i += run;
        }
        return packed.ToArray();
    }

    static byte[] Serialized(int count)
    {
        var stream = new MemoryStream();
        new BinaryFormatter().Serialize(stream, new ImageStreamData(ImageStream(count)));
        return stream.ToArray();
    }

    static void Write(string file, params object[] lists)
    {
        using (var writer = new ResourceWriter(file))
            for (int i = 0; i < lists.Length; i += 2)
                writer.AddResourceData((string)lists[i], typeof(ImageListStreamer).AssemblyQualifiedName, Serialized((int)lists[i + 1]));
    }

    static void Main(string[] args)
    {
        Write(Path.Combine(args[0], "ToolBox.resources"), "imageList.ImageStream", 14, "imageList1.ImageStream", 3);
        Write(Path.Combine(args[0], "DocumentMap.resources"), "imageList1.ImageStream", 3);
    }
}
