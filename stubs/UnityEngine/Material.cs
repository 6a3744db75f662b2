// Stand-in for Unity's Material and Shader (not the real engine): a material keeps its shader and its named colour and texture properties.
using System.Collections.Generic;

namespace UnityEngine {
	public class Material : Object {
		Shader m_Shader;
		// Replaced on every write, so a copy of a Material never shares later edits.
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
		Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
		internal Renderer m_Owner;

		public Material(Shader shader) {
			m_Shader = shader;
		}
		public Material(Material source) {
			name = source.name;
			m_Shader = source.m_Shader;
			CopyPropertiesFromMaterial(source);
		}

		public Shader shader { get { return m_Shader; } set { m_Shader = value; } }
		// "_Color"; white until set, as the standard shader's default.
		public Color color {
			get { Color c; return m_Colors.TryGetValue("_Color", out c) ? c : Color.white; }
			set { SetColor("_Color", value); }
		}
		// "_MainTex".
		public Texture mainTexture {
			get { Texture t; return m_Textures.TryGetValue("_MainTex", out t) ? t : null; }
			set { SetTexture("_MainTex", value); }
		}

		public void SetColor(string name, Color value) {
			Dictionary<string, Color> d = new Dictionary<string, Color>(m_Colors);
			d[name] = value;
			m_Colors = d;
		}
		public void SetTexture(string name, Texture value) {
			Dictionary<string, Texture> d = new Dictionary<string, Texture>(m_Textures);
			d[name] = value;
			m_Textures = d;
		}
		// Takes the other material's property values (its shader stays).
		public void CopyPropertiesFromMaterial(Material mat) {
			m_Colors = new Dictionary<string, Color>(mat.m_Colors);
			m_Textures = new Dictionary<string, Texture>(mat.m_Textures);
		}
	}

	public sealed class Shader : Object {
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

		Shader() {
		}

		// The one shader of that name (made on first use).
		public static Shader Find(string name) {
			Shader s;
			if (!s_Shaders.TryGetValue(name, out s)) {
				s = new Shader();
				s.name = name;
				s_Shaders[name] = s;
			}
			return s;
		}
	}
}
