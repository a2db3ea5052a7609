// The host's part: loads the package, creates its five nodes from the root context, feeds them
// inputs once and renders their layers onto one transparent PNG (100 px a unit, origin in the
// middle, y down). Usage: dotnet run --project examples/RenderNodes -- out.png
using System;
using System.IO;
using SkiaSharp;
using Stride.Core.Mathematics;
using VL.Core;
using VL.Core.CompilerServices;
using VL.Lib.Collections;
using VL.Lib.Mathematics;
using VL.Lib.Text;
using VL.Skia;
using _VL_Addons_Skia_.Graphics.Skia.Layers;
using _VL_Addons_Skia_.Graphics.Skia.Layers.Text;
using _VL_Skia_.Graphics.Skia;

// Makes a host current for this thread so that NodeContext.CurrentRoot can find it, and runs the
// package initializer. It then creates each node once from the root and reads out its layer, draws
// all the layers onto one bitmap, disposes the nodes and writes the bitmap as a PNG. The order
// matters: the root exists only while the host is current, and the nodes are disposed only after
// every layer has rendered.
var host = new AppHost();
// The scope lives to the end of the program. Disposing it clears the current host only if this
// call set it.
using var current = host.MakeCurrentIfNone();

var collector = new DependencyCollector();
_VL_Addons_Skia_.GLXh8XFyKsQOWYYQSudpilInitializer.Default.CollectDependencies(collector);
_VL_Addons_Skia_.GLXh8XFyKsQOWYYQSudpilInitializer.Default.Configure(host);
// Each entry is either a (directory, name) tuple added as a path, printed joined, or an
// initializer, printed by its type name.
foreach (var item in collector.Collected)
    Console.WriteLine(item is (string directory, string name) ? $"path: {Path.Combine(directory, name)}" : $"dependency: {item.GetType().FullName}");

// This throws InvalidOperationException when no host is current, so it must come after
// MakeCurrentIfNone.
var root = NodeContext.CurrentRoot;
var app = _VL_Addons_Skia_.__auto.VL_Addons_SkiaApplication_QWzC9HeAhCJOufesXd4QXD.Create(root).Update();

var fill = SkiaPaint_R.CreateDefault();
// The with expression copies the default paint, which is a white, antialiased fill, and turns it
// into an orange stroke. The fill paint itself stays unchanged for the later nodes.
var stroke = fill with { IsStroke = true, StrokeWidth = 0.08f, Color = new Color4(1f, 0.55f, 0f, 1f) };

var cross = Cross_LOLxsONGxVJLkQeCeRDdE6.Create(root).Update(0.9f, stroke, new Vector2(-2f, -1f), out var crossLayer);
var line = Line_Dashed_CafIjgad7cYOnDFeOtUXMG.Create(root).Update(new Vector2(-2.8f, 1f), new Vector2(-0.6f, 1f), new Color4(0.2f, 0.8f, 1f, 1f),
    0.06f, 0.2f, 0.12f, 0f, true, out var lineLayer);
var radii = new Spread<Vector2>(new[] { new Vector2(0.4f, 0.4f), Vector2.Zero, new Vector2(0.2f, 0.2f), Vector2.Zero });
var roundRectangle = RoundRectangle_Radii_JoRTwSUeVqzOI37V5HxxJL.Create(root).Update(new Vector2(0f, -1f), new Vector2(1.4f, 0.9f), RectangleAnchor.Center,
    radii, fill with { Color = new Color4(0.4f, 0.9f, 0.4f, 1f) }, true, out var roundRectangleLayer);
var segment = Segment_VgceAQOJvk4LpM0QPEfW9e.Create(root).Update(-0.25f, new Vector2(2f, -1f), 1.4f, 0.3f, 0.75f, 64,
    fill with { Color = new Color4(0.9f, 0.3f, 0.6f, 1f) }, true, out var segmentLayer);
var text = Text_BG_CUxmnlTqX5iMzVrr8SAaNJ.Create(root).Update(new FontList("DejaVu Sans"), 0.05f, 0.1f, 0.3f, new Color4(0.1f, 0.2f, 0.6f, 1f),
    new Color4(1f, 1f, 1f, 1f), 2.25f, 1.73f, 1f, 0.8f, new Vector2(0.2f, 0.4f), "Hello,\nSkia nodes", true, out var textLayer, out var bottomLeft);
Console.WriteLine($"Text (BG) Bottom Left: {bottomLeft}");

using var bitmap = new SKBitmap(600, 400);
using (var canvas = new SKCanvas(bitmap))
{
    canvas.Clear(SKColors.Transparent);
    // Translating by half the 600×400 bitmap and then scaling by 100 maps unit coordinates to
    // pixels. For example, the cross centre (-2, -1) lands at pixel (300 - 200, 200 - 100) = (100,
    // 100).
    canvas.Translate(300, 200);
    canvas.Scale(100);
    // Layers are drawn in array order, so later ones paint over earlier ones and the text ends up
    // on top.
    foreach (var layer in new ILayer[] { crossLayer, lineLayer, roundRectangleLayer, segmentLayer, textLayer })
        layer.Render(canvas);
}

// The app is disposed last, after the nodes created under the same root.
foreach (IDisposable node in new IDisposable[] { cross, line, roundRectangle, segment, text, app })
    node.Dispose();

using var png = SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Png, 100);
// args[0] is the output path; running with no argument throws here, after all the drawing is done.
using (var file = File.Create(args[0]))
    png.SaveTo(file);
Console.WriteLine($"wrote {args[0]}");
