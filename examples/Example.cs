/*
 * Registers the UMKB API from a URL given as the first command-line argument, prints whether that
 * worked, and on success prints the resolved client's base address.
 */
#:project ../src/UMKBCoreAPI.DI
#:property Nullable=disable
using Microsoft.Extensions.DependencyInjection;
using UMKBCoreAPI.DI.Commons.DI;
using UMKBCoreAPI.DI.Iterfaces;
using UMKBCoreAPI.Interfaces;

IServiceCollection services = new ServiceCollection();
// With no arguments the URL is null.
var ok = UmkbCoreApiDI.TryCreateOrGetSelf(ref services, new Config(args.FirstOrDefault()));
Console.WriteLine(ok);
if (ok)
    Console.WriteLine((services.BuildServiceProvider().GetService<IUmkbApiInterface>() as HttpClient).BaseAddress);

class Config(string url) : IConfigUmkbCoreApi
{
    public IUmkbApiInterface UmkbCoreApi { get; set; }
    public string UrlUmkb => url;
    public TimeSpan? TimeOut => null;
}
