#!/bin/sh
# Starts the site as `make start` does, requests each page with curl and checks its breadcrumb.
setsid make -s start & site=$!
trap 'kill -- -$site; wait $site' EXIT
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break; sleep 1; done
passed=0 failed=0
# name, page, expected breadcrumb: the markup after the SiteMapPath's skip link
check() {
    got=$(curl -s "http://127.0.0.1:8080/$2" | sed -e 's/.*border-width:0px;" \/><\/a>//' -e 's/<a id="ctl00_SkipLink">.*//')
    if [ "$got" = "$3" ]; then passed=$((passed + 1)); echo "ok: $1"
    else failed=$((failed + 1)); echo "FAIL: $1: got '$got'"; fi
}
check "param gives Home > param" "Members.aspx?param=Hello" '<span><a href="/Default.aspx">Home</a></span><span> &gt; </span><span>Hello</span>'
check "missing param gives Unmapped Page" "Members.aspx" '<span><a href="/Default.aspx">Home</a></span><span> &gt; </span><span>Unmapped Page</span>'
check "empty param gives Unmapped Page" "Members.aspx?param=" '<span><a href="/Default.aspx">Home</a></span><span> &gt; </span><span>Unmapped Page</span>'
check "mapped page falls back to the site map" "Default.aspx" '<span>Home</span>'
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
