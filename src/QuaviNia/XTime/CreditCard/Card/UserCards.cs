/*
 * Guid-keyed aggregate root with no state beyond its base class.
 */
using System;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.CreditCard.Card;
public class UserCards : AggregateRoot<Guid>
{
    protected UserCards()
    {
    }

    public UserCards(Guid id) : base(id)
    {
    }
}
