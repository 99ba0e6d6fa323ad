// The sample course program: shows a line and exits after two seconds.
class Hello
{
    static void Main()
    {
        System.Console.WriteLine("MivoTo sample program");
        System.Threading.Thread.Sleep(2000);
    }
}
