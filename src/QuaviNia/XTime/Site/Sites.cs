/*
 * Aggregate root keyed by a Guid, with no properties of its own.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Site;
public class Sites : AggregateRoot<Guid>
{
    protected Sites()
    {
    }

    public Sites(Guid id) : base(id)
    {
    }
}
