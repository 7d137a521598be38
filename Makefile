# Builds the parts with the stand-ins, then runs the tests or the example under Mono and Xvfb.
NUGET_PACKAGES ?= $(HOME)/.nuget/packages
RUN = LD_LIBRARY_PATH=$(CURDIR)/stubs/bin xvfb-run -a mono

.PHONY: test example

stubs/bin/libole32.so: stubs/ole32.c
	mkdir -p stubs/bin
	gcc -shared -fPIC -o $@ stubs/ole32.c

test: stubs/bin/libole32.so
	dotnet build tests
	$(RUN) $(NUGET_PACKAGES)/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/Tests.dll

example: stubs/bin/libole32.so
	dotnet build example
	$(RUN) example/bin/Debug/net48/Example.exe
