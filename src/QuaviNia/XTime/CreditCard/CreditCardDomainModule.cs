/*
 * Empty ABP module that declares no dependencies and registers no services.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.CreditCard;

public class CreditCardDomainModule : AbpModule
{
}
