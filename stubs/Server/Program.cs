// Stands in for the backend REST server of the GarmeRo app (master, warehouse, LBA warehouse and
// collection services): `dotnet run --project stubs/Server --urls http://127.0.0.1:5080`.
namespace GarmeRo.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ServerApp.Run(args);
        }
    }
}
