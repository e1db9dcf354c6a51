/*
 * Defines the Entity Framework Core context over a SQLite file whose path is fixed at
 * construction, exposing Chat and ChatMessage sets that the repositories query and save through.
 */
using LorraLia.Hi.MobileApp.HiDataBase.Tables;
using Microsoft.EntityFrameworkCore;

namespace LorraLia.Hi.MobileApp.HiDataBase
{
    public class HiDatabaseContext : DbContext
    {
        string _databasePath;

        public DbSet<Chat> Chats { get; set; }
        public DbSet<ChatMessage> ChatMessages { get; set; }

        public HiDatabaseContext(string databasePath)
        {
            _databasePath = databasePath;
        }

        /// <summary>
        /// Runs when the context is first used, so the path passed to the constructor decides which
        /// database file every query and SaveChanges call touches.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
            => optionsBuilder.UseSqlite($"Filename={_databasePath}");
    }
}
