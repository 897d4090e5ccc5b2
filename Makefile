# make test: builds everything and runs every test. make start: starts the program.
test:
	dotnet msbuild tests/Tests.csproj -restore -t:Test -nologo -v:m

start:
	dotnet build start/Start.csproj
	mono start/bin/Debug/net48/Start.exe

.PHONY: test start
