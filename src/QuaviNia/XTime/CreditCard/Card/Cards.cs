/*
 * Guid-keyed aggregate root adding no properties beyond its base class.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.CreditCard.Card;
public class Cards : AggregateRoot<Guid>
{
    protected Cards()
    {
    }

    public Cards(Guid id) : base(id)
    {
    }
}
