namespace SuperMetroid;

public static class Program
{
    public static int Main(string[] args)
    {
        Console.Error.WriteLine("usage: SuperMetroid install ROOT | play ROOT");
        return args.Length == 0 ? 2 : 1;
    }
}
