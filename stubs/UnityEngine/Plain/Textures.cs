// Stand-in for the Unity engine (UnityEngine.Texture, Texture2D, TextureFormat, RenderTexture): textures with a size and no pixels on a GPU; a Texture2D encodes to a valid PNG of its size.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine {
    public enum TextureFormat {
        ARGB32 = 5
    }

    public class Texture : Object {
        // A blank texture of no size, as the loader gives when the art is not shipped.
        public Texture() {
        }

        internal Texture(int width, int height) {
            this.width = width;
            this.height = height;
        }

        public int width { get; private set; }

        public int height { get; private set; }
    }

    public class Texture2D : Texture {
        // RGBA, 4 bytes a pixel, row 0 at the bottom as in Unity; starts transparent black.
        private byte[] m_Pixels;

        public Texture2D() {
            m_Pixels = new byte[0];
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : base(width, height) {
            m_Pixels = new byte[width * height * 4];
        }

        // Copies pixels from the active render target. Nothing is rendered here, so every target holds
        // transparent black and the texture's pixels stay as they are.
        public void ReadPixels(Rect source, int destX, int destY) {
        }

        // The texture as a PNG file (8-bit RGBA).
        public byte[] EncodeToPNG() {
            using (MemoryStream png = new MemoryStream()) {
                png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
                byte[] header = new byte[13];
                WriteBigEndian(header, 0, (uint)width);
                WriteBigEndian(header, 4, (uint)height);
                header[8] = 8;  // bits per channel
                header[9] = 6;  // colour type: RGBA
                WritePngChunk(png, "IHDR", header);
                using (MemoryStream raw = new MemoryStream()) {
                    using (ZLibStream zlib = new ZLibStream(raw, CompressionLevel.Optimal, true)) {
                        int stride = width * 4;
                        // PNG stores the top row first; each row starts with filter type 0.
                        for (int y = height - 1; y >= 0; y--) {
                            zlib.WriteByte(0);
                            zlib.Write(m_Pixels, y * stride, stride);
                        }
                    }
                    WritePngChunk(png, "IDAT", raw.ToArray());
                }
                WritePngChunk(png, "IEND", new byte[0]);
                return png.ToArray();
            }
        }

        private static void WritePngChunk(Stream output, string type, byte[] data) {
            byte[] length = new byte[4];
            WriteBigEndian(length, 0, (uint)data.Length);
            output.Write(length, 0, 4);
            byte[] typeBytes = Encoding.ASCII.GetBytes(type);
            output.Write(typeBytes, 0, 4);
            output.Write(data, 0, data.Length);
            uint crc = Crc32(Crc32(0xFFFFFFFFu, typeBytes), data) ^ 0xFFFFFFFFu;
            byte[] crcBytes = new byte[4];
            WriteBigEndian(crcBytes, 0, crc);
            output.Write(crcBytes, 0, 4);
        }

        private static void WriteBigEndian(byte[] buffer, int offset, uint value) {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        // The CRC-32 (polynomial 0xEDB88320) that PNG chunks carry, continued from crc over data.
        private static uint Crc32(uint crc, byte[] data) {
            for (int i = 0; i < data.Length; i++) {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++) {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
                }
            }
            return crc;
        }
    }

    public class RenderTexture : Texture {
        private RenderTexture(int width, int height) : base(width, height) {
        }

        // The render target that ReadPixels reads from; null is the screen.
        public static RenderTexture active { get; set; }

        public static RenderTexture GetTemporary(int width, int height) {
            return new RenderTexture(width, height);
        }

        public static void ReleaseTemporary(RenderTexture temp) {
        }
    }
}
