// Stand-in for Unity's Texture, RenderTexture, FilterMode and TextureFormat (not the real engine): sizes and settings kept; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine {
	public enum FilterMode {
		Point = 0,
		Bilinear = 1,
		Trilinear = 2
	}

	public enum TextureFormat {
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5
	}

	public class Texture : Object {
		internal int m_Width;
		internal int m_Height;
		FilterMode m_FilterMode = FilterMode.Bilinear;

		public virtual int width { get { return m_Width; } }
		public virtual int height { get { return m_Height; } }
		public FilterMode filterMode { get { return m_FilterMode; } set { m_FilterMode = value; } }
	}

	public class RenderTexture : Texture {
		static readonly List<RenderTexture> s_Free = new List<RenderTexture>();

		internal RenderTexture(int width, int height, int depth) {
			m_Width = width;
			m_Height = height;
		}

		// A free temporary texture of that size if one was released, else a new one.
		public static RenderTexture GetTemporary(int width, int height) {
			RenderTexture r = s_Free.Find(t => t.m_Width == width && t.m_Height == height);
			if (r != null) {
				s_Free.Remove(r);
				return r;
			}
			return new RenderTexture(width, height, 0);
		}
		public static void ReleaseTemporary(RenderTexture temp) {
			if (temp != null && !s_Free.Contains(temp)) s_Free.Add(temp);
		}
	}
}
