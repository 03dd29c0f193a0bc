// Stand-in for AccessDatabaseEngine_X64.exe, the Access Database Engine installer that DbSet runs and
// waits for. The program never uses the engine, so the stand-in installs nothing and exits at once.
namespace AccessDatabaseEngine
{
    static class Program
    {
        static void Main() { }
    }
}
