/*
 * Checks GO's show and hide calls and its two CreateSprite overloads against the scene objects
 * they leave behind. Each test calls GO, looks the result up by name with GameObject.Find, and
 * compares position, scale, colour, sprite rectangle and pivot. ShowHideShow drives the on, off,
 * on sequence and AssertSprite checks the sprite fields. Together they cover every indicator.
 * Picture sizes come from decoding Res.win with StbImageSharp, not from fixed numbers.
 */
using System;
using StbImageSharp;
using UnityEngine;
using Xunit;

/// <summary>
/// GO keeps its sprites in static fields, so all tests stay in this one class, which xunit runs one
/// test at a time, and each indicator is touched by one test only.
/// </summary>
public class GOTests
{
    /// <summary>
    /// Assert.Equal compares these record structs field by field, so every float and byte must
    /// match exactly. OffScreen is where each off call is expected to move its object.
    /// </summary>
    static readonly Vector3 One = new Vector3(1f, 1f, 1f);
    static readonly Vector3 OffScreen = new Vector3(100f, 10f, 10f);
    static readonly Color32 White = new Color32(255, 255, 255, 255);
    static readonly Color32 Red = new Color32(255, 0, 0, 255);
    static readonly Color32 DarkViolet = new Color32(148, 0, 211, 255);

    // The first ON makes the object at its shown position, OFF moves it off screen, and a later ON
    // moves that same object back: a second object would leave the first one off screen.
    static GameObject ShowHideShow(Action on, Action off, string name, Vector3 shown)
    {
        on();
        GameObject go = GameObject.Find(name);
        Assert.Equal(shown, go.transform.position);
        off();
        Assert.Equal(OffScreen, go.transform.position);
        on();
        Assert.Equal(shown, go.transform.position);
        // Indicators made by the show calls carry no collider. Only CreateSprite with its last
        // argument true adds one, as the last two tests check.
        Assert.Null(go.GetComponent<BoxCollider>());
        return go;
    }

    static void AssertSprite(GameObject go, Vector3 scale, Color32 color, int width, int height)
    {
        Assert.Equal(scale, go.transform.localScale);
        SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
        Assert.Equal(color, renderer.color);
        Assert.Equal(new Rect(0, 0, width, height), renderer.sprite.rect);
        Assert.Equal(new Vector2(0.5f, 0.5f), renderer.sprite.pivot);
        Assert.True(go.isStatic);
    }

    [Fact]
    public void RepBarsShowAndHide()
    {
        // Hiding repStop before it has ever been shown must not create the object, so Find still
        // returns null.
        GO.OFFrepStop();
        Assert.Null(GameObject.Find("repStop"));
        AssertSprite(ShowHideShow(GO.ONrepStart, GO.OFFrepStart, "repStart", new Vector3(0f, 5f, 1f)), One, Red, 440, 10);
        AssertSprite(ShowHideShow(GO.ONrepUpdate, GO.OFFrepUpdate, "repUpdate", new Vector3(0f, 4.9f, 1f)), One, DarkViolet, 440, 10);
        AssertSprite(ShowHideShow(GO.ONrepStop, GO.OFFrepStop, "repStop", new Vector3(0f, 4.9f, 1f)), One, DarkViolet, 440, 10);
    }

    [Fact]
    public void WinPictureShowsAndHides()
    {
        // Decoding Res.win gives the expected width and height, so the check follows the picture's
        // real size.
        ImageResult image = ImageResult.FromMemory(Res.win);
        GameObject win = ShowHideShow(GO.ONwin, GO.OFFwin, "win", new Vector3(0f, -1.5f, -3f));
        AssertSprite(win, new Vector3(3f, 3f, 0f), White, image.Width, image.Height);
    }

    [Fact]
    public void LightsShowAndHide()
    {
        AssertSprite(ShowHideShow(GO.OnLight0, GO.OffLight0, "Light0", new Vector3(0f, -3.05f, -5f)), One, DarkViolet, 400, 7);
        // Lights 1 and 3 are upright bars, 7 wide and 400 high, at x = -2 and x = 2. Lights 0 and
        // 2 lie flat at y = -3.05 and y = 3.
        AssertSprite(ShowHideShow(GO.OnLight1, GO.OffLight1, "Light1", new Vector3(-2f, 1f, -5f)), One, DarkViolet, 7, 400);
        AssertSprite(ShowHideShow(GO.OnLight2, GO.OffLight2, "Light2", new Vector3(0f, 3f, -5f)), One, DarkViolet, 400, 7);
        AssertSprite(ShowHideShow(GO.OnLight3, GO.OffLight3, "Light3", new Vector3(2f, 1f, -5f)), One, DarkViolet, 7, 400);
    }

    [Fact]
    public void CreateSpriteOfColourWithCollider()
    {
        GameObject go = GO.CreateSprite("colour", Red, new Vector3(1f, 2f, 3f), 30, 20, true);
        // Assert.Same shows that the object CreateSprite returns is the one Find reaches under the
        // given name.
        Assert.Same(go, GameObject.Find("colour"));
        Assert.Equal(new Vector3(1f, 2f, 3f), go.transform.position);
        AssertSprite(go, One, Red, 30, 20);
        // The collider is expected to be 1 by 1 by 0.1 whatever the sprite's pixel size, here 30
        // by 20.
        Assert.Equal(new Vector3(1f, 1f, 0.1f), go.GetComponent<BoxCollider>().size);
    }

    [Fact]
    public void CreateSpriteFromImageWithCollider()
    {
        ImageResult image = ImageResult.FromMemory(Res.win);
        GameObject go = GO.CreateSprite("image", Res.win, new Vector3(1f, 2f, 3f), new Vector3(2f, 2f, 1f), true);
        Assert.Same(go, GameObject.Find("image"));
        Assert.Equal(new Vector3(1f, 2f, 3f), go.transform.position);
        AssertSprite(go, new Vector3(2f, 2f, 1f), White, image.Width, image.Height);
        Assert.Equal(new Vector3(1f, 1f, 0.1f), go.GetComponent<BoxCollider>().size);
    }
}
