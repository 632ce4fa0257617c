// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that
// src/GO.cs calls, and GameObject.Find and GetComponent, with which a script looks at the scene.
// There is no renderer and no engine loop; nothing is drawn.
using System.Collections.Generic;
using StbImageSharp;

namespace UnityEngine
{
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);
    public record struct Rect(float x, float y, float width, float height);
    public record struct Color32(byte r, byte g, byte b, byte a);

    public class Component
    {
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color32 color = new Color32(255, 255, 255, 255);
    }

    public class BoxCollider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class GameObject
    {
        static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string name;
        public bool isStatic;
        public readonly Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.Find(c => c is T) as T;
        }

        /// <summary>Finds the first GameObject made so far with that name, or null.</summary>
        public static GameObject Find(string name)
        {
            return all.Find(go => go.name == name);
        }
    }

    public class Texture2D
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; internal set; }
        public int height { get; internal set; }
    }

    public class Sprite
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot };
        }
    }

    public static class ImageConversion
    {
        /// <summary>Decodes the image with StbImageSharp and resizes the texture to it.</summary>
        public static bool LoadImage(Texture2D tex, byte[] data)
        {
            ImageResult image = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha);
            tex.width = image.Width;
            tex.height = image.Height;
            return true;
        }
    }
}
