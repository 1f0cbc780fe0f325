// Stand-in del paquete UMKBCoreAPI, que ningun registro sirve: solo lo que usa UMKBCoreAPI.DI.
using System;
using System.Net.Http;
using UMKBCoreAPI.Interfaces;

namespace UMKBCoreAPI.Interfaces
{
    public interface IUmkbApiInterface { }
}

namespace UMKBCoreAPI.Api
{
    // Cliente web del servidor UMKB en la URL indicada.
    public class UmkbApiWeb : HttpClient, IUmkbApiInterface
    {
        public UmkbApiWeb(string urlUmkb) => BaseAddress = new Uri(urlUmkb);

        public UmkbApiWeb(string urlUmkb, TimeSpan timeOut) : this(urlUmkb) => Timeout = timeOut;
    }
}
