// The start: builds the scene, runs the first frame, then one frame for each command typed.
using System;
using System.Globalization;
using System.Linq;

// The first frame runs Start on every behaviour, so the state printed next is the scene as it
// opens.
Scene.Build();
Scene.Frame();
Console.WriteLine(Scene.State());
string line;
// ReadLine gives null at the end of input, which ends the loop; an empty line is still read and
// reported as not understood.
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Each word after the first becomes a float in invariant culture; a word that does not parse
    // becomes NaN.
    float[] n = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
    // The key is the verb plus how many numbers follow, so "mouse 1 0 500 400" gives "mouse 4". A
    // click takes a name, so NaN is allowed there. Any other verb with a bad number, or a blank
    // line, gives "", which falls to default.
    string command = words.Length == 0 || (words[0] != "click" && n.Any(float.IsNaN)) ? "" : words[0] + " " + n.Length;
    bool understood = true;
    switch (command)
    {
        case "click 1": understood = Scene.Click(words[1]); break;
        case "key 2": Scene.Key(n[0], n[1]); break;
        case "mouse 4": Scene.Mouse(n[0], n[1], n[2], n[3]); break;
        // The words give dx dy x y, but Finger takes x y dx dy, so the pairs swap here.
        case "touch 4": Scene.Fingers(Scene.Finger(n[2], n[3], n[0], n[1])); break;
        case "pinch 8": Scene.Fingers(Scene.Finger(n[0], n[1], n[2], n[3]), Scene.Finger(n[4], n[5], n[6], n[7])); break;
        default: understood = false; break;
    }
    Console.WriteLine(understood ? Scene.State() : "not understood: " + line);
}
