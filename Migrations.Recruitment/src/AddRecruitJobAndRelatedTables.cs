/*
 * Entity Framework Core migration type, declared partial, whose shown body holds only an empty
 * public constructor.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    public partial class AddRecruitJobAndRelatedTables : Migration
    {
        /// <summary>
        /// Public parameterless constructor, so the migration can be created without arguments; it
        /// sets no state.
        /// </summary>
        public AddRecruitJobAndRelatedTables()
        {
        }
    }
}
