/*
 * Checks the library's small rules one at a time, with no case or host: Bates number increments,
 * name cleaning, text-to-Guid conversion, fault-code recognition, and whether the Windsor
 * container can build every service it registers. Only the container test touches the shared
 * container. It creates the container first and disposes it in finally.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Castle.MicroKernel;
using Xunit;
using ZalsaRen.Integration.Sanction.ComFacade;
using ZalsaRen.Integration.Sanction.GuidUtils;
using ZalsaRen.Integration.Sanction.Integration;
using ZalsaRen.Integration.Sanction.IoC;
using ZalsaRen.Integration.Sanction.SanctionApplicationService;

namespace ZalsaRen.Integration.Sanction.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Increment carries like an odometer. Digits roll from 9 to 0 and letters roll from Z to A
        /// or z to a, keeping their case. A carry past the leftmost character adds a new one (999
        /// to 1000). Other characters, such as the dash, are kept and stepped over (A-9 to B-0). An
        /// empty string stays as it is.
        /// </summary>
        [Theory]
        [InlineData("ABC0098", "ABC0099")]
        [InlineData("ABC0099", "ABC0100")]
        [InlineData("AZ", "BA")]
        [InlineData("az9", "ba0")]
        [InlineData("A-9", "B-0")]
        [InlineData("999", "1000")]
        [InlineData("", "")]
        public void BatesNumberCarriesThroughDigitsAndLetters(string batesNumber, string next)
        {
            Assert.Equal(next, new BatesNumberIncrementer().Increment(batesNumber));
        }

        [Fact]
        public void NameValidatorReplacesCharactersFileNamesCantHoldAndTrims()
        {
            var validator = new SanctionNameValidator();

            // Each of \ / : * ? " < > | becomes _, and leading and trailing spaces are removed.
            Assert.Equal("a_b_c_d_e_f_g_h_i_j", validator.MakeValidEntityName("  a\\b/c:d*e?f\"g<h>i|j "));
        }

        [Fact]
        public void TextGivesTheSameGuidEveryTime()
        {
            var converter = new TextToGuidConverter();

            // The same text always gives the same Guid, so an id sent earlier maps to the same
            // Guid on a later send. Different text gives a different Guid.
            Assert.Equal(converter.ConvertToGuid("record 17"), converter.ConvertToGuid("record 17"));
            Assert.NotEqual(converter.ConvertToGuid("record 17"), converter.ConvertToGuid("record 18"));
            // The braced, upper-case text form is accepted. Empty text throws FormatException.
            Assert.Equal(new Guid("5874dc5e-16e6-46ae-a9ac-1543fcea11cf"), converter.ConvertTextGuidToGuid("{5874DC5E-16E6-46AE-A9AC-1543FCEA11CF}"));
            Assert.Throws<FormatException>(() => converter.ConvertTextGuidToGuid(""));
        }

        [Fact]
        public void FaultsAreKnownByTheirCodeNameInAnyCase()
        {
            var resolver = new SanctionFaultExceptionResolver();
            // The fault code name is compared ignoring case, so the lower-case itemnotfoundfault
            // still counts. One not-found fault answers all three not-found questions.
            var itemNotFound = new FaultException("missing", new FaultCode("itemnotfoundfault"));
            var fileLoad = new FaultException("unreadable", new FaultCode("FileLoadFault"));
            var invalidFile = new FaultException("format", new FaultCode("InvalidFileFault"));

            Assert.True(resolver.IsApplicationLinkNotFound(itemNotFound));
            Assert.True(resolver.IsFolderWithNameNotFound(itemNotFound));
            Assert.True(resolver.IsTranscriptWithSignatureNotFound(itemNotFound));
            Assert.False(resolver.IsApplicationLinkNotFound(fileLoad));
            Assert.True(resolver.IsFileLoadFault(fileLoad));
            Assert.False(resolver.IsFileLoadFault(invalidFile));
            Assert.True(resolver.IsInvalidFileFault(invalidFile));
            Assert.False(resolver.IsInvalidFileFault(itemNotFound));
        }

        [Fact]
        public void ContainerResolvesEveryRegisteredService()
        {
            // CreateInstance builds a fresh container. DisposeInstance in finally keeps a failed
            // assertion from leaving that container to the next test.
            WindsorContainerHolder.CreateInstance();
            try
            {
                var container = WindsorContainerHolder.Instance;
                Assert.NotNull(container.Resolve<ISanctionIntegration>());
                Assert.Equal("details", container.Resolve<ILogItemFactory>().Create("message", "details").Details);

                // Every handler is assignable to object, so this loop visits every registration.
                foreach (IHandler handler in container.Kernel.GetAssignableHandlers(typeof(object)))
                {
                    // A log item takes its message and details from the log item factory.
                    Type service = handler.ComponentModel.Services.First();
                    if (service == typeof(ILogItem))
                    {
                        continue;
                    }

                    // An open generic service can't be resolved as it stands. Closing it over
                    // IApplicationService gives a concrete type to resolve.
                    if (service.IsGenericTypeDefinition)
                    {
                        service = service.MakeGenericType(typeof(IApplicationService));
                    }

                    Assert.NotNull(container.Resolve(service));
                }
            }
            finally
            {
                WindsorContainerHolder.DisposeInstance();
            }
        }
    }
}
