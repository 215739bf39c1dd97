// Stand-in for the inspection backend's host: starts the API, e.g. with --urls http://127.0.0.1:5080.
Server.Backend.Create(args).Run();
