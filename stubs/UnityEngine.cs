// Stand-in for the Unity engine, not Unity itself: only the UnityEngine members that the scripts
// under src/ call, each doing its work in the plainest way, so that the game runs from a terminal
// (see Jogador.cs for the player loop). The art is not in this repository: every texture is a
// blank placeholder that keeps only the name it was loaded under.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class Texture
	{
		public string name;
	}

	public static class Resources
	{
		public static Texture Load(string path)
		{
			return new Texture { name = path };
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3();

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	/// <summary>
	/// Translation and per-axis scale only: the scripts build it with Quaternion.identity, so no
	/// rotation is kept.
	/// </summary>
	public struct Matrix4x4
	{
		public float m00, m11, m03, m13;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static int depth;

		/// <summary>
		/// What was drawn in this frame, in order, each rect in screen pixels.
		/// </summary>
		public static readonly List<(string nome, Rect rect)> desenhos = new List<(string nome, Rect rect)>();

		public static void DrawTexture(Rect position, Texture image)
		{
			desenhos.Add((image.name, new Rect(matrix.m00 * position.x + matrix.m03, matrix.m11 * position.y + matrix.m13, matrix.m00 * position.width, matrix.m11 * position.height)));
		}
	}

	public enum EventType { Layout, Repaint }

	public class Event
	{
		public static readonly Event current = new Event();

		/// <summary>Set by the player before each OnGUI pass of a frame.</summary>
		public EventType type;

		/// <summary>
		/// The pointer in GUI units: its screen position through the inverse of GUI.matrix.
		/// </summary>
		public Vector2 mousePosition
		{
			get { return new Vector2((Input.posicao.x - GUI.matrix.m03) / GUI.matrix.m00, (Input.posicao.y - GUI.matrix.m13) / GUI.matrix.m11); }
		}
	}

	public enum KeyCode { Escape }

	/// <summary>
	/// Set by the player once a frame; down and up hold only in the frame where they happen.
	/// </summary>
	public static class Input
	{
		public static Vector2 posicao;
		public static bool baixou, segura, soltou, escape;

		public static bool GetMouseButtonDown(int button) { return button == 0 && baixou; }
		public static bool GetMouseButton(int button) { return button == 0 && segura; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && soltou; }
		public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && escape; }
	}

	/// <summary>
	/// Kept in a file as "key=value" lines, read on first use and written on each SetInt.
	/// </summary>
	public static class PlayerPrefs
	{
		static string caminho = "PlayerPrefs.txt";
		static Dictionary<string, int> valores;

		public static string arquivo
		{
			get { return caminho; }
			set { caminho = value; valores = null; }
		}

		static Dictionary<string, int> Valores()
		{
			if (valores == null)
			{
				valores = new Dictionary<string, int>();
				if (File.Exists(caminho))
					foreach (string linha in File.ReadAllLines(caminho))
					{
						int igual = linha.LastIndexOf('=');
						valores[linha.Substring(0, igual)] = int.Parse(linha.Substring(igual + 1), CultureInfo.InvariantCulture);
					}
			}
			return valores;
		}

		public static bool HasKey(string key) { return Valores().ContainsKey(key); }

		public static int GetInt(string key) { return Valores().TryGetValue(key, out int valor) ? valor : 0; }

		public static void SetInt(string key, int value)
		{
			Valores()[key] = value;
			List<string> linhas = new List<string>();
			foreach (KeyValuePair<string, int> par in valores)
				linhas.Add(par.Key + "=" + par.Value.ToString(CultureInfo.InvariantCulture));
			File.WriteAllLines(caminho, linhas);
		}
	}

	public static class Random
	{
		static readonly System.Random gerador = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) { return gerador.Next(min, max); }

		/// <summary>Both ends are included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)(gerador.Next() / (double)(int.MaxValue - 1)) * (max - min);
		}
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Application
	{
		public static bool saiu;

		public static void Quit() { saiu = true; }
	}
}
