// The start: does the part of a game's scripts. It calls GO's show and hide calls named in the
// arguments, in that order, and after each prints the indicator objects that exist.
using System;
using UnityEngine;

string[] indicators = { "repStart", "repUpdate", "repStop", "win", "Light0", "Light1", "Light2", "Light3" };
foreach (string call in args)
{
    typeof(GO).GetMethod(call).Invoke(null, null);
    Console.WriteLine(call);
    foreach (string name in indicators)
    {
        GameObject go = GameObject.Find(name);
        if (go != null)
        {
            SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
            Console.WriteLine($"  {name}: position {go.transform.position}, scale {go.transform.localScale}, " +
                $"sprite {renderer.sprite.rect.width}x{renderer.sprite.rect.height}, colour {renderer.color}");
        }
    }
}
