using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Repository.Interfaces;
using Xunit;

namespace OnsiteClient.Tests
{
    // The repositories keep their SQLite files in Data10/ beside the test assembly (BaseRepository fixes
    // the folder); every test uses fresh ids, so runs do not disturb each other.
    public class RepositoryTests
    {
        private static string NewId() => Guid.NewGuid().ToString("N");

        [Fact]
        public async Task GetNeedUploadEntitiesPageAsync_returns_only_records_marked_NeedUpload()
        {
            var bventId = NewId();
            var pending = new AttendeeModifyLog { Id = NewId(), BventId = bventId, NeedUpload = true };
            var uploaded = new AttendeeModifyLog { Id = NewId(), BventId = bventId, NeedUpload = false };
            IAttendeeModifyLogRepository repository = new AttendeeModifyLogRepository();
            await repository.InsertRangeAsync(new List<AttendeeModifyLog> { pending, uploaded });

            var page = await repository.GetNeedUploadEntitiesPageAsync(bventId, 1, 50);
            Assert.Equal(new[] { pending.Id }, page.Select(t => t.Id));
        }
    }
}
