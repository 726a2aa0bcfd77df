/*
 * Interface over the credit card context that the repositories depend on, exposing both DbSets
 * under the same "CreditCard" connection string name.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using QuaviNia.XTime.CreditCard.Card;

namespace QuaviNia.XTime.CreditCard.EntityFrameworkCore;

[ConnectionStringName("CreditCard")]
public interface ICreditCardDbContext : IEfCoreDbContext
{
    DbSet<Cards> Cards { get; set; }
    DbSet<UserCards> UserCards { get; set; }

}
