/*
 * Empty ABP module whose only effect is to load the EF Core module.
 */
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Site.EntityFrameworkCore;

[DependsOn(typeof(AbpEntityFrameworkCoreModule))]
public class SiteEntityFrameworkCoreModule : AbpModule
{
}
