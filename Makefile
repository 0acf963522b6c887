MCS = mcs -nologo -t:library -r:System.Web -r:System.Data -r:System.Configuration -r:Mono.Data.Sqlite
DB = src/App_Data/SGCPD.db
SERVE = fastcgi-mono-server4 /applications=/:$(CURDIR)/src /socket=tcp:127.0.0.1:9000 & f=$$!; \
	nginx -p $(CURDIR)/ -c nginx.conf & n=$$!; trap 'kill $$f $$n' EXIT; trap exit INT TERM

all: src/Bin/SGCPD.dll $(DB)

src/Bin/Anthem.dll: stubs/Anthem.cs
	mkdir -p src/Bin
	$(MCS) -out:$@ $<

src/Bin/SGCPD.dll: src/*.cs src/Bin/Anthem.dll
	$(MCS) -r:src/Bin/Anthem.dll -out:$@ src/*.cs

$(DB): SGCPD.sql
	mkdir -p src/App_Data
	rm -f $@
	sqlite3 $@ < SGCPD.sql

run: all
	$(SERVE); wait

test: src/Bin/SGCPD.dll
	rm -f $(DB) && $(MAKE) $(DB)
	$(SERVE); /usr/bin/python3 -m pytest -q tests

.PHONY: all run test
