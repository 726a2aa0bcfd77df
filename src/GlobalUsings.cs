global using Volo.Abp.Modularity;
global using Volo.Abp.EntityFrameworkCore;
global using Volo.Abp.Domain.Repositories.EntityFrameworkCore;
global using Volo.Abp.Data;
global using Microsoft.EntityFrameworkCore;
