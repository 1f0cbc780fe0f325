/*
 * Supplies an existing API client, or a URL and optional timeout to build one.
 */
using System;
using UMKBCoreAPI.Interfaces;

namespace UMKBCoreAPI.DI.Iterfaces
{
    public interface IConfigUmkbCoreApi
    {
        /// <summary>
        /// Filled in when null; a preset client registers only if UrlUmkb is blank.
        /// </summary>
        IUmkbApiInterface UmkbCoreApi { get; set; }
        string UrlUmkb { get; }
        TimeSpan? TimeOut { get; }
    }
}
