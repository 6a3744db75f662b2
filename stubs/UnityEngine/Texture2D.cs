// Stand-in for Unity's Texture2D (not the real engine): keeps 8-bit RGBA pixels; encodes and loads real PNG bytes (EncodeToJPG also writes PNG, lossless).
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {
	/// <summary>
	/// Stores each pixel as four bytes, RGBA, with row y = 0 at the bottom. EncodeToPNG writes the
	/// rows top first and LoadImage reverses them, so a saved and reloaded image keeps the right
	/// way up. An RGB24 texture stores alpha as 255 and encodes without an alpha channel.
	/// </summary>
	public class Texture2D : Texture {
		byte[] m_Pixels;
		TextureFormat m_Format;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) {
		}
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) {
			m_Width = Math.Max(1, width);
			m_Height = Math.Max(1, height);
			m_Format = textureFormat;
			m_Pixels = new byte[m_Width * m_Height * 4];
		}

		bool HasAlpha { get { return m_Format != TextureFormat.RGB24; } }

		// Coordinates outside the texture repeat (the default wrap mode).
		int Index(int x, int y) {
			x %= m_Width; if (x < 0) x += m_Width;
			y %= m_Height; if (y < 0) y += m_Height;
			return (y * m_Width + x) * 4;
		}

		static byte ToByte(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255f); }

		public void SetPixel(int x, int y, Color color) {
			int i = Index(x, y);
			m_Pixels[i] = ToByte(color.r);
			m_Pixels[i + 1] = ToByte(color.g);
			m_Pixels[i + 2] = ToByte(color.b);
			m_Pixels[i + 3] = HasAlpha ? ToByte(color.a) : (byte)255;
		}
		public Color GetPixel(int x, int y) {
			int i = Index(x, y);
			return new Color(m_Pixels[i] / 255f, m_Pixels[i + 1] / 255f, m_Pixels[i + 2] / 255f, m_Pixels[i + 3] / 255f);
		}

		// Unity uploads the pixels to the graphics card here; the stand-in's pixels are already the data.
		public void Apply() {
		}

		// Copies the screen rectangle into the texture at (destX, destY); nothing is drawn in the stand-in, so the screen is opaque black.
		public void ReadPixels(Rect source, int destX, int destY) {
			int w = (int)source.width, h = (int)source.height;
			for (int y = 0; y < h; y++) {
				for (int x = 0; x < w; x++) {
					int tx = destX + x, ty = destY + y;
					if (tx < 0 || ty < 0 || tx >= m_Width || ty >= m_Height) continue;
					SetPixel(tx, ty, Color.black);
				}
			}
		}

		public byte[] EncodeToPNG() {
			bool alpha = HasAlpha;
			int bpp = alpha ? 4 : 3;
			MemoryStream raw = new MemoryStream();
			for (int y = m_Height - 1; y >= 0; y--) {
				raw.WriteByte(0);
				for (int x = 0; x < m_Width; x++) {
					int i = (y * m_Width + x) * 4;
					raw.Write(m_Pixels, i, bpp);
				}
			}
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) {
				raw.Position = 0;
				raw.CopyTo(zs);
			}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			WriteInt(ihdr, 0, m_Width);
			WriteInt(ihdr, 4, m_Height);
			ihdr[8] = 8;
			ihdr[9] = (byte)(alpha ? 6 : 2);
			WriteChunk(png, "IHDR", ihdr);
			WriteChunk(png, "IDAT", z.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		// The stand-in has no JPEG codec: this gives the same lossless PNG bytes as EncodeToPNG.
		public byte[] EncodeToJPG() {
			return EncodeToPNG();
		}

		// Reads a PNG (8-bit grey, grey+alpha, RGB or RGBA, not interlaced); the texture takes its size and pixels. False for other data.
		public bool LoadImage(byte[] data) {
			try {
				return DecodePng(data);
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// JPEG data gives false here, unlike Unity, whose LoadImage also reads JPG.
		/// </summary>
		bool DecodePng(byte[] data) {
			if (data == null || data.Length < 8 || data[0] != 137 || data[1] != 80 || data[2] != 78 || data[3] != 71) return false;
			int w = 0, h = 0, colorType = -1;
			MemoryStream idat = new MemoryStream();
			int p = 8;
			while (p + 8 <= data.Length) {
				int len = ReadInt(data, p);
				string type = System.Text.Encoding.ASCII.GetString(data, p + 4, 4);
				int d = p + 8;
				if (type == "IHDR") {
					w = ReadInt(data, d);
					h = ReadInt(data, d + 4);
					if (data[d + 8] != 8 || data[d + 12] != 0) return false;
					colorType = data[d + 9];
				} else if (type == "IDAT") {
					idat.Write(data, d, len);
				} else if (type == "IEND") {
					break;
				}
				p = d + len + 4;
			}
			int channels = colorType == 0 ? 1 : colorType == 2 ? 3 : colorType == 4 ? 2 : colorType == 6 ? 4 : 0;
			if (channels == 0 || w <= 0 || h <= 0) return false;
			idat.Position = 0;
			MemoryStream raw = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(idat, CompressionMode.Decompress)) zs.CopyTo(raw);
			byte[] r = raw.ToArray();
			int stride = w * channels;
			if (r.Length < h * (stride + 1)) return false;
			byte[] prev = new byte[stride], cur = new byte[stride];
			byte[] pixels = new byte[w * h * 4];
			for (int row = 0; row < h; row++) {
				int filter = r[row * (stride + 1)];
				Array.Copy(r, row * (stride + 1) + 1, cur, 0, stride);
				for (int i = 0; i < stride; i++) {
					int a = i >= channels ? cur[i - channels] : 0, b = prev[i], c = i >= channels ? prev[i - channels] : 0;
					int add = filter == 1 ? a : filter == 2 ? b : filter == 3 ? (a + b) / 2 : filter == 4 ? Paeth(a, b, c) : 0;
					cur[i] = (byte)(cur[i] + add);
				}
				int y = h - 1 - row;
				for (int x = 0; x < w; x++) {
					int s = x * channels, o = (y * w + x) * 4;
					bool grey = channels < 3;
					pixels[o] = cur[s];
					pixels[o + 1] = grey ? cur[s] : cur[s + 1];
					pixels[o + 2] = grey ? cur[s] : cur[s + 2];
					pixels[o + 3] = channels == 2 ? cur[s + 1] : channels == 4 ? cur[s + 3] : (byte)255;
				}
				byte[] t = prev; prev = cur; cur = t;
			}
			m_Width = w;
			m_Height = h;
			m_Pixels = pixels;
			m_Format = channels == 2 || channels == 4 ? TextureFormat.RGBA32 : TextureFormat.RGB24;
			return true;
		}

		static int Paeth(int a, int b, int c) {
			int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
			return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
		}

		static int ReadInt(byte[] b, int i) { return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3]; }
		static void WriteInt(byte[] b, int i, int v) {
			b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v;
		}

		static void WriteChunk(Stream s, string type, byte[] data) {
			byte[] head = new byte[8];
			WriteInt(head, 0, data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFFu;
			for (int i = 4; i < 8; i++) crc = Crc(crc, head[i]);
			foreach (byte b in data) crc = Crc(crc, b);
			byte[] tail = new byte[4];
			WriteInt(tail, 0, (int)(crc ^ 0xFFFFFFFFu));
			s.Write(tail, 0, 4);
		}

		static uint Crc(uint crc, byte b) {
			crc ^= b;
			for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
			return crc;
		}
	}
}
