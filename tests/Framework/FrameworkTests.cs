/*
 * Tests three static TelraTec pieces: translation lookup per language, retrying an asynchronous
 * call, and the request token from AuthProvider.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TelraTec;
using TelraTec.Client;
using TelraTec.Security;
using Xunit;

namespace Ixdetec.Tests.Framework
{
    /// <summary>Translations, retries and the request token of the TelraTec framework.</summary>
    public class FrameworkTests
    {
        [Fact]
        public void TextIsTheCallersDefaultUntilALanguageIsLoaded()
        {
            // Before items are loaded for language t1, the lookup returns the caller's default.
            // Loading t1 changes only t1, so t2 still falls back.
            Assert.Equal("Add", CxTranslationManager.GetText("Screens.Add", "Add", "t1"));

            CxTranslationManager.UpdateLanguageItems("t1", new List<CxTranslation> { new CxTranslation { Key = "Screens.Add", Text = "Toevoegen" } });

            Assert.Equal("Toevoegen", CxTranslationManager.GetText("Screens.Add", "Add", "t1"));
            Assert.Equal("Add", CxTranslationManager.GetText("Screens.Add", "Add", "t2"));
            Assert.Null(CxTranslationManager.GetText("ServerErrorCodes.x", null, "t1"));
        }

        [Fact]
        public async Task RetryStopsAtTheFirstResultOrAfterTheLastAttempt()
        {
            var calls = 0;
            // The counter throws at 1 and at 2, then returns ok on the third attempt, which is the
            // last one allowed.
            Assert.Equal("ok", await CxRetry.Execute(async () => ++calls < 3 ? throw new InvalidOperationException() : "ok", 3));
            Assert.Equal(3, calls);

            calls = 0;
            // When every attempt throws, all three attempts run and the last exception reaches the
            // caller.
            await Assert.ThrowsAsync<InvalidOperationException>(() => CxRetry.Execute<string>(() => { calls++; throw new InvalidOperationException(); }, 3));
            Assert.Equal(3, calls);
        }

        [Fact]
        public void TokenIsTheHmacOfTheDeviceIdKeyedWithTheSecret()
        {
            // The expected value is fixed for these two inputs, so a change to the hashing, the
            // key use or the output encoding breaks the test.
            Assert.Equal("97yD9DBThCSxMpjmqm+xQ+9NWaFJRhdZl0edvC0aPNg=", AuthProvider.GetToken("key", "The quick brown fox jumps over the lazy dog"));
        }
    }
}
