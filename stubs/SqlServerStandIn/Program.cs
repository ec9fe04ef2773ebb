// SQL Server stand-in: not SQL Server. It speaks TDS 7.4 to System.Data.SqlClient on 127.0.0.1
// (no TLS, any login) and runs each request on PostgreSQL: a SQL batch as text (with the few
// T-SQL forms the project's SQL uses rewritten), a stored-procedure call as the function of that
// name in schema dbo, each cursor it returns as one result set.
// Arguments: [port, default 14330] [Npgsql connection string].
using System.Net;
using System.Net.Sockets;
using SqlServerStandIn;

int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
string postgres = args.Length > 1 ? args[1] : "Host=localhost;Username=postgres;Password=postgres;Database=lorrotec";
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new Session(client, postgres).Run());
}
