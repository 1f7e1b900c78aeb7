using System;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Starts the game as Unity would: registers the scenes, loads MainMenu, runs a frame, then plays
/// the commands typed on standard input. Several scripts print every frame: while waiting, a frame
/// that prints the same lines as the frame before is counted instead of printed again.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var output = new FrameFolding(Console.Out);
        Console.SetOut(output);
        Commands.FrameEnded = output.EndFrame;
        Scenes.Start();
        Commands.Run(Console.In);
        output.Flush();
    }

    sealed class FrameFolding : TextWriter
    {
        readonly TextWriter inner;
        readonly StringBuilder frame = new StringBuilder();
        string last;
        int repeats;

        public FrameFolding(TextWriter inner) { this.inner = inner; }
        public override Encoding Encoding => inner.Encoding;
        public override void Write(char value) => frame.Append(value);

        public void EndFrame()
        {
            string text = frame.ToString();
            frame.Clear();
            if (text.Length > 0 && text == last) { repeats++; return; }
            Flush();
            inner.Write(text);
            last = text;
        }

        public override void Flush()
        {
            if (repeats > 0) inner.WriteLine($"  (the frame above printed the same {repeats} more times)");
            repeats = 0;
            last = null;
            inner.Write(frame.ToString());
            frame.Clear();
            inner.Flush();
        }
    }
}
