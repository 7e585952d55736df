// Stand-in for the app's REST backend, the SMS gateway and the IFSC lookup: starts the server that Api.cs builds.
// dotnet run --project stubs/LifeCertificateApi --urls http://127.0.0.1:5127
LifeCertificateApi.Api.Build(args).Run();
