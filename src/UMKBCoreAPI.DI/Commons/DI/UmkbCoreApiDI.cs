using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using UMKBCoreAPI.DI.Iterfaces;
using UMKBCoreAPI.Api;
using UMKBCoreAPI.Interfaces;

namespace UMKBCoreAPI.DI.Commons.DI
{
    public static class UmkbCoreApiDI
    {
        /// <summary>
        /// Trata de crear una instancia si no existe y si tiene suficiente informacion, en caso que exista se actualiza el valor de las interface para UmkbCoreApi.
        /// </summary>
        /// <returns>Retorna el valor que indica si la instancia existe o se creo correctamente (true). Sino retorna false.</returns>
        public static bool TryCreateOrGetSelf(ref IServiceCollection services, IConfigUmkbCoreApi configUmkbCoreApi)
        {
            if (services.Any(s => s.ServiceType == typeof(IUmkbApiInterface)))
            {
                if (configUmkbCoreApi.UmkbCoreApi == null)
                    configUmkbCoreApi.UmkbCoreApi = (IUmkbApiInterface)services.First(s => s.ServiceType == typeof(IUmkbApiInterface)).ImplementationInstance;

                return true;
            }

            if (!services.Any(s => s.ServiceType == typeof(IUmkbApiInterface)))
            {
                // Exactly one of instance or URL must be given. If both are set, or neither is,
                // nothing is registered and the method returns false.
                if (configUmkbCoreApi.UmkbCoreApi == null && !string.IsNullOrWhiteSpace(configUmkbCoreApi.UrlUmkb))
                {
                    configUmkbCoreApi.UmkbCoreApi = (configUmkbCoreApi.TimeOut.HasValue) ?
                                                        new UmkbApiWeb(configUmkbCoreApi.UrlUmkb, configUmkbCoreApi.TimeOut.Value) :
                                                        new UmkbApiWeb(configUmkbCoreApi.UrlUmkb);
                    // Registering the instance makes any later call take the first branch and
                    // reuse this object.
                    services.AddSingleton<IUmkbApiInterface>(configUmkbCoreApi.UmkbCoreApi);
                    return true;
                }
                else if (configUmkbCoreApi.UmkbCoreApi != null && string.IsNullOrWhiteSpace(configUmkbCoreApi.UrlUmkb))
                {
                    services.AddSingleton<IUmkbApiInterface>(configUmkbCoreApi.UmkbCoreApi);
                    return true;
                }
            }

            return false;
        }
    }
}
