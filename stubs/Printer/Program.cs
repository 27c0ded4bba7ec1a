// Stands in for a network printer (a device): takes raw ESC/POS jobs on TCP (one connection = one job)
// and writes each job to a file, so a print can be read back.
// Usage: Printer [--port 9100] [--jobs <folder>]   (env PRINTER_PORT / PRINTER_JOBS; default folder: <temp>/weltevel-print-jobs)
using System.Net;
using System.Net.Sockets;

string? Arg(string name) => Array.IndexOf(args, name) is var i and >= 0 && i + 1 < args.Length ? args[i + 1] : null;

var port = int.Parse(Arg("--port") ?? Environment.GetEnvironmentVariable("PRINTER_PORT") ?? "9100");
var folder = Path.GetFullPath(Arg("--jobs") ?? Environment.GetEnvironmentVariable("PRINTER_JOBS")
                              ?? Path.Combine(Path.GetTempPath(), "weltevel-print-jobs"));
Directory.CreateDirectory(folder);

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"Printer listening on 127.0.0.1:{port}, jobs go to {folder}");

var count = 0;
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    var n = Interlocked.Increment(ref count);
    _ = Task.Run(async () =>
    {
        using (client)
        {
            using var job = new MemoryStream();
            await client.GetStream().CopyToAsync(job);
            var file = Path.Combine(folder, $"job-{DateTime.Now:yyyyMMdd-HHmmss-fff}-{n:D4}.prn");
            await File.WriteAllBytesAsync(file, job.ToArray());
            Console.WriteLine($"Job {n}: {job.Length} bytes -> {file}");
        }
    });
}
