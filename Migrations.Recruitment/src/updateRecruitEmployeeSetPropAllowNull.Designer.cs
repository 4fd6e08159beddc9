using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260420110242_updateRecruitEmployeeSetPropAllowNull")]
    public partial class updateRecruitEmployeeSetPropAllowNull : Migration
    {
    }
}
