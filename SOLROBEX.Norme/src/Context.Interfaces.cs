/*
 * Declares a filter-string contract and a provider that builds a Context for a
 * FilterInsideStrategy.
 */
using System;

namespace SOLROBEX.Norme
{
    public interface IContextPattern
    {
        String Filter { get;  }
    }

    public interface IContextProvider
    {
        Context GetContext(FilterInsideStrategy strategy);
    }

}
