// Stand-in for the Api.Gt REST server and its OAuth2 token server; not the real server.
ApiGt.Stub.StubApp.Create(args).Run();
