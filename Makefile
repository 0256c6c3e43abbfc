src/bin/App_global.asax.dll: src/App_global.asax.cs
	mcs -target:library -r:System.Web.dll -r:System.Configuration.dll -out:$@ $<

start: src/bin/App_global.asax.dll
	fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & f=$$!; \
	nginx -p . -c nginx.conf & n=$$!; \
	trap 'kill $$f $$n' INT TERM; wait

test: src/bin/App_global.asax.dll
	sh tests/run.sh

.PHONY: start test
