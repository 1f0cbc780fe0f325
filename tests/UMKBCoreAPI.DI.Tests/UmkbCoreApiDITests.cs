/*
 * Tests three paths of UmkbCoreApiDI.TryCreateOrGetSelf: building a client from a URL and timeout,
 * reusing an instance already set on a config, and refusing a blank URL when no instance is given.
 * Each test starts from a fresh ServiceCollection and checks the result through the config, the
 * collection or a built provider.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using UMKBCoreAPI.Api;
using UMKBCoreAPI.DI.Commons.DI;
using UMKBCoreAPI.DI.Iterfaces;
using UMKBCoreAPI.Interfaces;
using Xunit;

public class UmkbCoreApiDITests
{
    const string Url = "http://127.0.0.1:5000/";

    /// <summary>
    /// UmkbCoreApi has a setter because the tests expect the call to write the registered instance
    /// back into the config.
    /// </summary>
    class Config : IConfigUmkbCoreApi
    {
        public IUmkbApiInterface UmkbCoreApi { get; set; }
        public string UrlUmkb { get; init; }
        public TimeSpan? TimeOut { get; init; }
    }

    [Fact]
    public void UrlAndTimeOutCreateTheClient()
    {
        IServiceCollection services = new ServiceCollection();
        var config = new Config { UrlUmkb = Url, TimeOut = TimeSpan.FromSeconds(7) };
        Assert.True(UmkbCoreApiDI.TryCreateOrGetSelf(ref services, config));
        var web = Assert.IsType<UmkbApiWeb>(services.BuildServiceProvider().GetService<IUmkbApiInterface>());
        Assert.Same(config.UmkbCoreApi, web);
        Assert.Equal(new Uri(Url), web.BaseAddress);
        Assert.Equal(TimeSpan.FromSeconds(7), web.Timeout);
    }

    [Fact]
    public void HandedInstanceIsRegisteredOnceAndReused()
    {
        IServiceCollection services = new ServiceCollection();
        var api = new UmkbApiWeb(Url);
        Assert.True(UmkbCoreApiDI.TryCreateOrGetSelf(ref services, new Config { UmkbCoreApi = api }));
        // This config carries neither a URL nor an instance, so the second call can only succeed
        // by finding the earlier registration.
        var again = new Config();
        Assert.True(UmkbCoreApiDI.TryCreateOrGetSelf(ref services, again));
        Assert.Same(api, again.UmkbCoreApi);
        // Exactly one entry shows that the second call added no further registration.
        Assert.Single(services);
    }

    [Fact]
    public void BlankUrlAndNoInstanceGiveFalse()
    {
        IServiceCollection services = new ServiceCollection();
        Assert.False(UmkbCoreApiDI.TryCreateOrGetSelf(ref services, new Config { UrlUmkb = " " }));
        Assert.Empty(services);
    }
}
