/*
 * Declares only a private fixed log path, C:\temp\log.txt.
 */
namespace Principal.Classes
{
    public class GravaLog
    {
        string caminho ="C:\\temp\\log.txt";     
    }
}
