using Xunit;

namespace Tests.Trucks
{
    /// <summary>
    /// The tests that run against TruckFixture's server stand-in and sign-in, holding the fixture.
    /// </summary>
    [Collection("ServiceConfigs")]
    public abstract class TruckFixtureTests : IClassFixture<TruckFixture>
    {
        protected readonly TruckFixture fixture;

        protected TruckFixtureTests(TruckFixture fixture)
        {
            this.fixture = fixture;
        }
    }
}
