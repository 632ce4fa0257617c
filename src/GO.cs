/*
 * Creates on demand, then shows or hides, a fixed set of flat sprites: three colored bars, one
 * image decoded from bytes, and four bars placed around the center. On its first call, each ON
 * method builds its sprite through one of the two CreateSprite overloads and caches it in a static
 * field. Later ON calls only move the cached object back to its set position. Each OFF method
 * parks the object at (100, 10, 10) instead of destroying it, and does nothing if ON never ran.
 * All state is static, so it is shared program-wide and not tied to any component instance.
 */
using UnityEngine;


public class GO : MonoBehaviour
{
    /// <summary>
    /// Tint colors passed to the color-based CreateSprite overload; Color_bg is not referenced by
    /// the code here.
    /// </summary>
    public static Color32 Color_bg = new Color32(198, 198, 198, 255);
    public static Color32 ColorRed = new Color32(255, 0, 0, 255);
    public static Color32 ColorDarkViolet = new Color32(148, 0, 211, 255);

    /// <summary>
    /// Cached bar, null until the first ONrepStart, so calling OFFrepStart before that has no
    /// effect.
    /// </summary>
    static GameObject GOrepStart = null;
    public static void ONrepStart()
    {
        if (GOrepStart == null)
        {
            // With the default 100 pixels per unit of Sprite.Create, the 440 by 10 texture becomes
            // a bar 4.4 units wide and 0.1 high, centered on (0, 5, 1).
            GOrepStart = CreateSprite("repStart", ColorRed, new Vector3(0f, 5f, 1f), 440, 10, false);
        }
        else
        {
            GOrepStart.transform.position = new Vector3(0f, 5f, 1f);            
        }
    }

    public static void OFFrepStart()
    {
        if (GOrepStart != null)
        {
            // Hiding only moves the object; it stays active and keeps its renderer and texture, so
            // the next ON call reuses it without allocating a new texture.
            GOrepStart.transform.position = new Vector3(100f, 10f, 10f);
        }
    }


    static GameObject GOrepUpdate = null;
    public static void ONrepUpdate()
    {
        if (GOrepUpdate == null)
        {
            GOrepUpdate = CreateSprite("repUpdate", ColorDarkViolet, new Vector3(0f, 4.9f, 1f), 440, 10, false);
        }
        else
        {
            GOrepUpdate.transform.position = new Vector3(0f, 4.9f, 1f);
        }
    }
    public static void OFFrepUpdate()
    {
        if (GOrepUpdate != null)
        {
            GOrepUpdate.transform.position = new Vector3(100f, 10f, 10f);
        }
    }



    static GameObject GOrepStop = null;
    public static void ONrepStop()
    {
        if (GOrepStop == null)
        {
            // Same color and position as the update bar, so when both are shown they overlap
            // exactly at (0, 4.9, 1).
            GOrepStop = CreateSprite("repStop", ColorDarkViolet, new Vector3(0f, 4.9f, 1f), 440, 10, false);
        }
        else
        {
            GOrepStop.transform.position = new Vector3(0f, 4.9f, 1f);
        }
    }
    public static void OFFrepStop()
    {
        if (GOrepStop != null)
        {
            GOrepStop.transform.position = new Vector3(100f, 10f, 10f);
        }
    }




    static GameObject GOwin = null;
    public static void ONwin()
    {
        if (GOwin == null)
        {
            // Uses the image overload, so the sprite takes the decoded image size and is then
            // scaled by 3 in x and y, sitting at z -3.
            GOwin = CreateSprite("win", Res.win, new Vector3(0f, -1.5f, -3f), new Vector3(3f, 3f, 0f), false);
        }
        else
        {
            GOwin.transform.position = new Vector3(0f, -1.5f, -3f);
        }
    }
    public static void OFFwin()
    {
        if (GOwin != null)
        {
            GOwin.transform.position = new Vector3(100f, 10f, 10f);
        }
    }


    /// <summary>
    /// The four lights share z -5. Light0 and Light2 are horizontal 400 by 7 bars at y -3.05 and y
    /// 3. Light1 and Light3 swap width and height to form vertical bars at x -2 and x 2.
    /// </summary>
    static GameObject Light0GO = null;
    public static void OnLight0()
    {
        if (Light0GO == null)
        {
            Light0GO = CreateSprite("Light0", ColorDarkViolet, new Vector3(0f, -3.05f, -5f), 400, 7, false);
        }
        else
        {
            Light0GO.transform.position = new Vector3(0f, -3.05f, -5f);
        }
    }
    public static void OffLight0()
    {
        if (Light0GO != null)
        {
            Light0GO.transform.position = new Vector3(100f, 10f, 10f);
        }
    }




    static GameObject Light1GO = null;
    public static void OnLight1()
    {
        if (Light1GO == null)
        {
            Light1GO = CreateSprite("Light1", ColorDarkViolet, new Vector3(-2f, 1f, -5f), 7, 400, false);
        }
        else
        {
            Light1GO.transform.position = new Vector3(-2f,1f, -5f);
        }
    }
    public static void OffLight1()
    {
        if (Light1GO != null)
        {
            Light1GO.transform.position = new Vector3(100f, 10f, 10f);
        }
    }


    static GameObject Light2GO = null;
    public static void OnLight2()
    {
        if (Light2GO == null)
        {
            Light2GO = CreateSprite("Light2", ColorDarkViolet, new Vector3(0f, 3f, -5f), 400, 7, false);
        }
        else
        {
            Light2GO.transform.position = new Vector3(0f,3f, -5f);
        }
    }
    public static void OffLight2()
    {
        if (Light2GO != null)
        {
            Light2GO.transform.position = new Vector3(100f, 10f, 10f);
        }
    }



    static GameObject Light3GO = null;
    public static void OnLight3()
    {
        if (Light3GO == null)
        {
            Light3GO = CreateSprite("Light3", ColorDarkViolet, new Vector3(2f, 1f, -5f), 7, 400, false);
        }
        else
        {
            Light3GO.transform.position = new Vector3(2f, 1f, -5f);
        }
    }
    public static void OffLight3()
    {
        if (Light3GO != null)
        {
            Light3GO.transform.position = new Vector3(100f, 10f, 10f);
        }
    }


    /// <summary>
    /// Builds a tinted sprite from a new width by height texture; the pivot (0.5, 0.5) centers the
    /// sprite on position, and unit local scale keeps its world size at pixels divided by 100.
    /// </summary>
    public static GameObject CreateSprite(string name, Color32 color, Vector3 position, int width, int height, bool fCollider)
    {
        GameObject go = new GameObject(name);                   // Создаем спрайт
        go.transform.position = position;
        go.transform.localScale = new Vector3(1, 1, 1);
        SpriteRenderer SR = go.AddComponent<SpriteRenderer>();                     // Добавляем и получаем компонент SpriteRenderer из спрайта
        Texture2D tex = new Texture2D(width, height);              // Создаем текстуру с нужными размерами
        // The rect spans the whole texture, so the sprite always shows every texel at the
        // requested size.
        Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));        // Создаем спрайт из текстуры
        SR.sprite = sprite;                                     // Указываем фрейм спрайта
        SR.color = color;
        if (fCollider)
        {
            // A BoxCollider added to an object that already has a renderer is fitted to the
            // renderer bounds, so only its depth is overwritten, to 0.1; no caller here passes
            // true.
            BoxCollider BC = go.AddComponent<BoxCollider>();
            BC.size = new Vector3(BC.size.x, BC.size.y, 0.1f);
        }
        go.isStatic = true;                                     // Помечаем объект как статичный
        return go;                                              // Возвращаем переменную спрайта
    }


    public static GameObject CreateSprite(string name, byte [] image, Vector3 position, Vector3 scale, bool fCollider)
    {
        GameObject go = new GameObject(name);                   // Создаем спрайт
        go.transform.position = position;
        go.transform.localScale = scale;
        SpriteRenderer SR = go.AddComponent<SpriteRenderer>();                  // Добавляем и получаем компонент SpriteRenderer из спрайта
        // The zero size is only a starting value, because LoadImage resizes the texture to the
        // decoded image, so tex.width and tex.height in the rect below reflect the image.
        Texture2D tex = new Texture2D(0, 0);                    // Создаем пустую текстуру
        ImageConversion.LoadImage(tex, image);
        Sprite sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));     // Создаем спрайт из текстуры
        SR.sprite = sprite;                                     // Указываем фрейм спрайта
        if (fCollider)
        {
            BoxCollider BC = go.AddComponent<BoxCollider>();
            BC.size = new Vector3(BC.size.x, BC.size.y, 0.1f);
        }
        go.isStatic = true;                                     // Помечаем объект как статичный
        return go;                                              // Возвращаем переменную спрайта
    }
}
