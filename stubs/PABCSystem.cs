// Stand-in for the runtime library that the program calls (namespace PABCSystem and the
// initialisers of its system and extensions modules), which no registry serves. It holds only
// the members that the program calls, and does their work over the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace PABCSystem
{
  public static class PABCSystem
  {
    public static IOSystem CurrentIOSystem;
    public static bool IsConsoleApplication;
    public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
    public static string[] CommandLineArgs;
    public static Action<Exception> ExecuteBeforeProcessTerminateIn__Mode;

    public static void Write(params object[] args)
    {
      foreach (var arg in args)
        CurrentIOSystem.write(arg);
    }

    public static void Writeln()
    {
      CurrentIOSystem.writeln();
    }

    public static void Read(ref int x)
    {
      CurrentIOSystem.read(ref x);
    }

    public static void Readln()
    {
      CurrentIOSystem.readln();
    }

    public static string GetEXEFileName()
    {
      return Assembly.GetEntryAssembly().Location;
    }

    public static string ExtractFileName(string path)
    {
      return Path.GetFileName(path);
    }

    public static bool ExecuteAssemlyIsDll()
    {
      return Path.GetExtension(GetEXEFileName()).ToLowerInvariant() == ".dll";
    }

    public static void Halt()
    {
      Environment.Exit(0);
    }
  }

  // Standard input and output. The look-ahead character is kept here, because on Mono's terminal
  // driver Console.In.Peek() loses the typed line.
  public class ConsoleIOSystem : IOSystem
  {
    const int None = -2;
    int lookAhead = None;

    public int peek()
    {
      if (lookAhead == None)
        lookAhead = Console.In.Read();
      return lookAhead;
    }

    public char read_symbol()
    {
      var c = peek();
      lookAhead = None;
      return (char)c;
    }

    string ReadWord()
    {
      while (peek() != -1 && char.IsWhiteSpace((char)peek()))
        read_symbol();
      var word = new StringBuilder();
      while (peek() != -1 && !char.IsWhiteSpace((char)peek()))
        word.Append(read_symbol());
      return word.ToString();
    }

    public void read(ref int x) { x = int.Parse(ReadWord()); }
    public void read(ref double x) { x = double.Parse(ReadWord(), System.Globalization.CultureInfo.InvariantCulture); }
    public void read(ref char x) { x = read_symbol(); }
    public void read(ref byte x) { x = byte.Parse(ReadWord()); }
    public void read(ref sbyte x) { x = sbyte.Parse(ReadWord()); }
    public void read(ref short x) { x = short.Parse(ReadWord()); }
    public void read(ref ushort x) { x = ushort.Parse(ReadWord()); }
    public void read(ref uint x) { x = uint.Parse(ReadWord()); }
    public void read(ref long x) { x = long.Parse(ReadWord()); }
    public void read(ref ulong x) { x = ulong.Parse(ReadWord()); }
    public void read(ref float x) { x = float.Parse(ReadWord(), System.Globalization.CultureInfo.InvariantCulture); }
    public void read(ref bool x) { x = bool.Parse(ReadWord()); }

    public void read(ref string x)
    {
      var line = new StringBuilder();
      while (peek() != -1 && peek() != '\n')
        line.Append(read_symbol());
      x = line.ToString().TrimEnd('\r');
    }

    public void readln()
    {
      while (peek() != -1 && read_symbol() != '\n') {}
    }

    public void write(object obj)
    {
      Console.Write(obj);
    }

    public unsafe void write(void* p)
    {
      Console.Write((long)p);
    }

    public void writeln()
    {
      Console.WriteLine();
    }
  }
}

namespace PABCSystem_implementation______
{
  public class PABCSystem_implementation______
  {
    public static void Initialize()
    {
      PABCSystem.PABCSystem.CurrentIOSystem = new PABCSystem.ConsoleIOSystem();
      var args = Environment.GetCommandLineArgs();
      PABCSystem.PABCSystem.CommandLineArgs = new string[args.Length - 1];
      Array.Copy(args, 1, PABCSystem.PABCSystem.CommandLineArgs, 0, args.Length - 1);
    }
  }
}

namespace PABCExtensions_implementation______
{
  public class PABCExtensions_implementation______
  {
    // The program uses nothing of the extensions module, so there is nothing to set up.
    public static void Initialize()
    {
    }
  }
}
