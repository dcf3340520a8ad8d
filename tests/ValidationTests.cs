/*
 * Runs DataAnnotations validation to pin down the project's custom rules and their exact messages.
 * These are the straw photo's size and extension limits, the no-future-date rule, the 21-day PD
 * rule and the conditional RangeIf check.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;
using Quarebex.APIs.Common.BusinessModels;
using Quarebex.APIs.Common.Helpers;

namespace Quarebex.APIs.Common.Tests
{
    public class ValidationTests
    {
        private static List<string> Errors(object model)
        {
            var results = new List<ValidationResult>();
            // validateAllProperties must be true, or only Required attributes are checked and none
            // of the custom property attributes would run.
            Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
            return results.Select(r => r.ErrorMessage).ToList();
        }

        /// <summary>
        /// Builds a valid insemination whose straw photo is an in-memory file of fileLength zero
        /// bytes; the upper-case .JPG default shows that the extension check ignores case.
        /// </summary>
        private static ServiceProviderInseminationModel Insemination(string fileName = "straw.JPG", int fileLength = 1024) => new()
        {
            SemenBrand = "ABS",
            BullId = "B1",
            CattleId = "C1",
            InseminationDate = DateTime.Today,
            SemenStrawFile = new FormFile(new MemoryStream(new byte[fileLength]), 0, fileLength, "SemenStrawFile", fileName),
        };

        public class BreedingActivity
        {
            public string Activity { get; set; }
            [BreedingDaysDifference]
            public int? Days { get; set; }
        }

        public class Treatment
        {
            public string Kind { get; set; }
            [RangeIf("Kind", "Dose", 1, 10)]
            public double Amount { get; set; }
            /// <summary>
            /// This overload is exercised only through its default of 5, which lies in range, so
            /// Count never adds an error below.
            /// </summary>
            [RangeIf("Kind", 1, 10)]
            public int Count { get; set; } = 5;
        }

        [Fact]
        public void AnInseminationWithAnAllowedStrawPhotoIsValid()
        {
            Assert.Empty(Errors(Insemination()));
        }

        [Fact]
        public void AStrawPhotoOverTheSizeOrOfAnotherTypeIsRefused()
        {
            // 10 * 1024 * 1024 + 1 is 10485761, one byte past the 10485760-byte limit.
            Assert.Equal(new[] { "Maximum allowed file size is 10485760 bytes." }, Errors(Insemination(fileLength: 10 * 1024 * 1024 + 1)));
            Assert.Equal(new[] { "This file extension is not allowed!" }, Errors(Insemination(fileName: "straw.gif")));
        }

        [Fact]
        public void ADateAfterTodayIsRefused()
        {
            var tomorrow = DateTime.Today.AddDays(1);
            var history = new ActivityHistoryDataModel { StartDate = DateTime.Today, EndDate = tomorrow };

            // Only EndDate fails, because today itself is accepted; the message starts with the
            // date in the current culture's short format.
            Assert.Equal(new[] { tomorrow.ToShortDateString() + " must not be greater than today" }, Errors(history));
        }

        [Fact]
        public void BreedingDaysUnder21AreRefusedOnlyForPD()
        {
            Assert.Equal(new[] { "PD must be greater than or equal to 21 days after Insemination." }, Errors(new BreedingActivity { Activity = "PD", Days = 20 }));
            Assert.Empty(Errors(new BreedingActivity { Activity = "PD", Days = 21 }));
            Assert.Empty(Errors(new BreedingActivity { Activity = "AI", Days = 3 }));
        }

        [Fact]
        public void RangeIfHoldsOnlyWhenTheDependentValueMatches()
        {
            // Lower-case dose still triggers the range on Amount, so the dependent value matches
            // regardless of case.
            Assert.Single(Errors(new Treatment { Kind = "dose", Amount = 11 }));
            Assert.Empty(Errors(new Treatment { Kind = "Dose", Amount = 10 }));
            Assert.Empty(Errors(new Treatment { Kind = "Wash", Amount = 11 }));
            // A null dependent value counts as no match.
            Assert.Empty(Errors(new Treatment { Kind = null, Amount = 11 }));
        }
    }
}
