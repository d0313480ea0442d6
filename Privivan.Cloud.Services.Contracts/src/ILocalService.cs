/*
 * Contract requiring each local service to expose a read-only name.
 */
using System;

namespace Privivan.Cloud.Services.Contracts
{
    public interface ILocalService
    {
        String Name { get; }
    }
}
