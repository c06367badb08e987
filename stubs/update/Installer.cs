// Stand-in for the downloaded installer: serve.sh builds this into update.zip, which the
// program downloads from the update server stand-in, unzips to the temp folder and starts.
using System;
using System.IO;

class InstallerStandIn
{
    static void Main(string[] args)
    {
        string line = string.Format("{0:s} update installer stand-in ran: {1} args=[{2}]", DateTime.Now,
            System.Reflection.Assembly.GetExecutingAssembly().Location, string.Join(" ", args));
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(Path.GetTempPath(), "update-standin-ran.txt"), line + Environment.NewLine);
    }
}
