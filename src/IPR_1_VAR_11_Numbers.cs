/*
 * Prints every subset of a chosen size m drawn from the numbers 1 to 5. Main runs the runtime and
 * CRT setup once, creates the x and y buffers, fills x with 1 to 5, reads m and starts a recursive
 * include-or-exclude walk. SubSet uses SubsetSize and y as a stack: it pushes the next element of
 * x, prints y when it holds m entries, recurses, pops, then recurses again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CRT;
namespace IPR_1_VAR_11_Numbers
{
  [NumbersModule()]
  public partial class IPR_1_VAR_11_Numbers
  {
    /// <summary>
    /// Size of the source set and the length of every NumbSet buffer, so it also caps how far
    /// SubSet can push.
    /// </summary>
    public const int SetSize = 5;
    public static int ElementIndex;
    public static int ElementCount;
    public static int SubsetSize;
    public static object[] ObjectCache;
    public static bool IsInitialized;
    public static NumbSet x;
    public static NumbSet y;
    
/// <summary>
/// Prints only when j, the current subset length, equals m; for m = 0 or m above 5 this never
/// matches, so nothing is printed.
/// </summary>
public static void PrintSubSet(int j)
{
  {
    if (j == ElementCount)
    {
      PABCSystem.PABCSystem.Writeln();
      PABCSystem.PABCSystem.Write("   ");
      for (var index = 1; index <= j; index += 1)
      {
        PABCSystem.PABCSystem.Write(y.NullBasedArray[index - 1], ' ');
      }
    }
  }
}

/// <summary>
/// Tries element k first included, then excluded. For m = 2 the output starts 1 2, 1 3, 1 4, 1 5, 2
/// 3 and has C(5,2) = 10 lines. Recursion stops once k passes SetSize.
/// </summary>
public static void SubSet(int k)
{
  if (k <= SetSize)
  {
    SubsetSize++;
    y.NullBasedArray[SubsetSize - 1] = x.NullBasedArray[k - 1];
    PrintSubSet(SubsetSize);
    SubSet(k + 1);
    // Popping restores y's length before the branch that leaves element k out, so the next push
    // overwrites k's slot.
    SubsetSize--;
    SubSet(k + 1);
  }
}

public static void RunSubsetDemo()
{
  CRT.CRT.ClrScr();
  int count = SetSize;
  for (ElementIndex = 1; ElementIndex <= count; ElementIndex += 1)
  {
    x.NullBasedArray[ElementIndex - 1] = (byte)ElementIndex;
    if (ElementIndex == count)
      break;
  }
  PABCSystem.PABCSystem.Write(" Введите количество элементов: m = ");
  PABCSystem.PABCSystem.Read(ref ElementCount);
  PABCSystem.PABCSystem.Readln();
  // SubsetSize must start at zero because SubSet uses it as the write position in y.
  SubsetSize = 0;
  SubSet(1);
  PABCSystem.PABCSystem.Readln();
}

public static void InitializeModules()
{
  // The flag turns repeated calls into no-ops, so the locale entries are added and the modules
  // initialized at most once.
  if (!IsInitialized)
  {
    IsInitialized = true;
    PABCSystem.PABCSystem.IsConsoleApplication = true;
    PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
    PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
    PABCSystem_implementation______.PABCSystem_implementation______.Initialize();
    PABCExtensions_implementation______.PABCExtensions_implementation______.Initialize();
    __RunMode_implementation______.__RunMode_implementation______.RunModule();
    CRT_implementation______.CRT_implementation______.Initialize();
  }
}

/// <summary>
/// Both buffers must exist before RunSubsetDemo, which writes into them directly.
/// </summary>
public static void EnsureNumbSets()
{
  if (ReferenceEquals(x, null))
    x = new NumbSet();
  if (ReferenceEquals(y, null))
    y = new NumbSet();
}

public static void Main()
{
  InitializeModules();
  EnsureNumbSets();
  RunSubsetDemo();
}
  }
public class NumbersModuleAttribute : System.Attribute
  {
    public NumbersModuleAttribute() {}
  }
}
namespace CRT
{
  [CrtModule()]
public class CRT
  {
    
public static void ClrScr()
{
  System.Console.Clear();
}

static CRT() {}
  }
public class CrtModuleAttribute : System.Attribute
  {
    public CrtModuleAttribute() {}
  }
}
namespace PABCSystem
{
  /// <summary>
  /// Reader and writer contract with one read overload per primitive type, each passing its value
  /// back through the ref parameter.
  /// </summary>
  public interface IOSystem
  {
    int peek();
    char read_symbol();
    void read(ref int x);
    void read(ref double x);
    void read(ref char x);
    void read(ref string x);
    void read(ref byte x);
    void read(ref sbyte x);
    void read(ref short x);
    void read(ref ushort x);
    void read(ref uint x);
    void read(ref long x);
    void read(ref ulong x);
    void read(ref float x);
    void read(ref bool x);
    void readln();
    void write(object obj);
    unsafe void write(void * p);
    void writeln();
  }
}
namespace IPR_1_VAR_11_Numbers
{
  public sealed partial class NumbSet : IEnumerable, IEnumerable<byte>
{
  #pragma warning disable 660, 661
  public byte[] NullBasedArray;
  
  public NumbSet()
  {
    NullBasedArray = new byte[IPR_1_VAR_11_Numbers.SetSize];
  }
  
  public NumbSet Clone()
  {
    var a = new NumbSet();
    Array.Copy(NullBasedArray, a.NullBasedArray, IPR_1_VAR_11_Numbers.SetSize);
    return a;
  }
  
  /// <summary>
  /// Index 1 maps to slot 0, so valid indices run from 1 to SetSize.
  /// </summary>
  [System.Runtime.CompilerServices.IndexerName("index")]
  internal byte this[int param]
    {
      get
      {
        return NullBasedArray[param - 1];
      }
      set
      {
        NullBasedArray[param - 1] = value;
      }
      
    }
    
  public IEnumerator GetEnumerator()
  {
    return NullBasedArray.GetEnumerator();
  }
  
  IEnumerator<byte> IEnumerable<byte>.GetEnumerator()
  {
    return ((IEnumerable<byte>)NullBasedArray).GetEnumerator();
  }
  
  /// <summary>
  /// Two sets are equal when every one of the SetSize positions holds the same byte; the first
  /// mismatch ends the loop.
  /// </summary>
  public static bool operator == (NumbSet a, NumbSet b)
  {
    for (int i = 0;i < IPR_1_VAR_11_Numbers.SetSize;i += 1)
    {
      if (a.NullBasedArray[i] != b.NullBasedArray[i])
      return false;
    }
    return true;
  }
  
  public static bool operator != (NumbSet a, NumbSet b)
  {
    for (int i = 0;i < IPR_1_VAR_11_Numbers.SetSize;i += 1)
    {
      if (a.NullBasedArray[i] != b.NullBasedArray[i])
      return true;
    }
    return false;
  }

  static NumbSet() {}
}
}
namespace __RunMode_implementation______
{
  [RunModeModule()]
public class __RunMode_implementation______
  {
public static void RunModule()
{
  __InitModule();
}

public static void __InitModule()
{
  // Only a launch whose first argument is the "[RUNMODE]" marker, and not from a DLL, gets the
  // exception handler and console title. The marker is then removed, so ["[RUNMODE]","a"] becomes
  // ["a"].
  if (PABCSystem.PABCSystem.CommandLineArgs.Length > 0 && PABCSystem.PABCSystem.CommandLineArgs[0] == "[RUNMODE]" && !PABCSystem.PABCSystem.ExecuteAssemlyIsDll())
  {
    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DbgExceptionHandler);
    if (PABCSystem.PABCSystem.IsConsoleApplication)
    Console.Title = PABCSystem.PABCSystem.ExtractFileName(PABCSystem.PABCSystem.GetEXEFileName());
    var args = new string[PABCSystem.PABCSystem.CommandLineArgs.Length - 1];
    for (var i = 1; i < PABCSystem.PABCSystem.CommandLineArgs.Length; i += 1)
    {
      args[i - 1] = PABCSystem.PABCSystem.CommandLineArgs[i];
    }
    PABCSystem.PABCSystem.CommandLineArgs = args;
  }
}

/// <summary>
/// For a terminating exception the registered callback runs first. Non-console programs get the
/// exception rethrown, while console programs see it on standard error and halt if terminating.
/// </summary>
public static void DbgExceptionHandler(object sender,UnhandledExceptionEventArgs args)
{
  System.Exception e = (System.Exception)args.ExceptionObject;
  if (args.IsTerminating && PABCSystem.PABCSystem.ExecuteBeforeProcessTerminateIn__Mode != null)
  PABCSystem.PABCSystem.ExecuteBeforeProcessTerminateIn__Mode(e);
  if (!PABCSystem.PABCSystem.IsConsoleApplication)
  throw e;
  Console.Error.Write("Unhandled Exception: " + e.ToString());
  if (args.IsTerminating)
  PABCSystem.PABCSystem.Halt();
}

static __RunMode_implementation______() {}
  }
public class RunModeModuleAttribute : System.Attribute
  {
    public RunModeModuleAttribute() {}
  }
}
namespace CRT_implementation______
{
  [CrtImplementation()]
public class CRT_implementation______
  {
    public static string BlankString;

public static void Initialize()
{
  __InitModule();
}

    public static bool RedirectIOUnitUsed()
{
  // Detects redirected I/O by whether that type exists in the running assembly.
  return System.Reflection.Assembly.GetExecutingAssembly().GetType("__RedirectIOMode.__RedirectIOMode") != null;
}

public static void __InitModule()
{
  // With redirected I/O a message is printed and the program halts. Otherwise BlankString becomes
  // one space shorter than the buffer width.
  if (!RedirectIOUnitUsed())
  {
    System.Console.CursorSize = 15;
    BlankString = new string(' ', System.Console.BufferWidth - 1);
  }
  else
  {
    System.Console.WriteLine("Программу с подключенным модулем CRT нельзя запускать по F9.");
    System.Console.WriteLine("Запустите программу, используя Shift-F9");
    PABCSystem.PABCSystem.Halt();
  }
}

static CRT_implementation______() {BlankString = "";}
  }
public class CrtImplementationAttribute : System.Attribute
  {
    public CrtImplementationAttribute() {}
  }
}
/// <summary>
/// Pairs a namespace name with a count.
/// </summary>
public class CountedNamespaceAttribute : Attribute
{
	public string Namespace;
	public int count;
	public CountedNamespaceAttribute(int count, string ns)
	{
		this.count = count;
		this.Namespace = ns;
	}

}
