namespace stubs { internal static class StubsAssembly { } }
