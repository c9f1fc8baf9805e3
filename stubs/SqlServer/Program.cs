// Stands in for Microsoft SQL Server: a TDS 7.4 server on 127.0.0.1:<port> keeping each database as a SQLite file in <dataFolder>.
// Usage: dotnet SqlServerStandIn.dll <port> <dataFolder>
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

if (args.Length < 2 || !int.TryParse(args[0], out var port))
{
    Console.Error.WriteLine("usage: dotnet SqlServerStandIn.dll <port> <dataFolder>");
    return 2;
}
Server.DataFolder = Path.GetFullPath(args[1]);
Server.EnsureMaster();
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start(64);
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {Server.DataFolder}");
while (true)
{
    var sock = listener.AcceptSocket();
    new Thread(() => new TdsConnection(sock).Run()) { IsBackground = true, Name = "tds" }.Start();
}
