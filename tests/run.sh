#!/usr/bin/env bash
# Serves a temporary copy of src/ with a fresh database on ports 18080/19000, drives it over HTTP
# as a browser does (cookie jar, postbacks with __VIEWSTATE and __EVENTVALIDATION), checks what the
# pages show and, with sqlite3, what the database holds.
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/install.sh" || exit 1
T=$(mktemp -d)
cp -r "$root/src" "$T/site"
rm -f "$T/site/App_Data/shop.db"
SITE=$T/site PORT=18080 FCGI_PORT=19000 bash "$root/start.sh" > "$T/server.log" 2>&1 &
server=$!
trap 'kill $server; wait $server; rm -rf "$T"' EXIT
base=http://127.0.0.1:18080
for i in $(seq 300); do curl -sf -o /dev/null "$base/login.aspx" && break; sleep 1; done

pass=0 fail=0
ok() { if "${@:2}"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
has() { grep -qF -- "$1" "$T/page"; }
hasnt() { ! grep -qF -- "$1" "$T/page"; }
is() { [ "$1" = "$2" ] || { echo "  got '$1', want '$2'"; false; }; }
db() { sqlite3 "$T/site/App_Data/shop.db" "$1"; }
get() { code=$(curl -s -b "$T/jar" -c "$T/jar" -o "$T/page" -w '%{http_code}' "$base/$1"); }
hidden() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" "$T/page"; }
# post URL name=value...: clicks ImageButton1 on the form last fetched
post() {
  local url=$1 args=() a; shift
  for a in "__VIEWSTATE=$(hidden __VIEWSTATE)" "__EVENTVALIDATION=$(hidden __EVENTVALIDATION)" "$@"; do args+=(--data-urlencode "$a"); done
  code=$(curl -s -b "$T/jar" -c "$T/jar" -o "$T/page" -w '%{http_code}' "${args[@]}" -d ImageButton1.x=3 -d ImageButton1.y=4 "$base/$url")
}
fine() { [ "$code" = 200 ] && hasnt "Server Error"; }
redirects() { has "window.location.href='$1'"; }
signin() { get login.aspx; post login.aspx adminname=admin "adminpwd=$1"; }

echo "== sign-in"
get payment.aspx
ok "an admin page sends a visitor who is not signed in to ../login.aspx" has "location.href='../login.aspx'"
signin wrong
ok "a wrong password is refused" has "用户名或密码错误"
signin ""
ok "an empty password is refused" has "用户名或密码错误"
get area_manage.aspx
ok "a refused visitor is still sent to the sign-in page" has "location.href='../login.aspx'"
signin shop-admin
ok "the right name and password get in" has "href='payment.aspx'"
for f in "$T"/site/*.aspx; do
  get "$(basename "$f")"
  ok "$(basename "$f") answers without an error" eval 'fine && hasnt "../login.aspx"'
done

echo "== areas"
get area_manage.aspx
ok "the list opens at level 一" has '第<span id="Label1">一</span>级'
post area_manage.aspx area=华东
ok "adding goes back to the level it was added at" redirects "area_manage.aspx?areaid=0&pid=1"
get "area_manage.aspx?areaid=0&pid=1"; post "area_manage.aspx?areaid=0&pid=1" area=华北
east=$(db "select areaid from DB_Area where area='华东'")
get area_manage.aspx
ok "the top level lists both areas as links" eval 'has "href=\"area_manage.aspx?areaid=$east&amp;pid=2\">华东</a>" && has ">华北</a>"'
get "area_manage.aspx?areaid=$east&pid=2"
ok "an opened area is at level 二 and lists nothing yet" eval 'has "<span id=\"Label1\">二</span>" && hasnt "华北</a>" && hasnt "华东</a>"'
post "area_manage.aspx?areaid=$east&pid=2" area=上海
ok "a sub-area is stored under its parent at typeid 2" is "$(db "select parentid, typeid from DB_Area where area='上海'")" "$east|2"
get "area_manage.aspx?areaid=$east&pid=2"
ok "the sub-area is listed under its parent" has ">上海</a>"
get area_manage.aspx
ok "the top level does not list the sub-area" eval 'hasnt "上海" && has ">华北</a>"'
get "area_manage.aspx?action=del&areaid=$east"
ok "deleting goes back to the list the area stood in" redirects "area_manage.aspx?areaid=0&pid=1"
ok "deleting removes the area and its sub-area and keeps the rest" is "$(db "select area from DB_Area")" "华北"
get area_manage.aspx; post area_manage.aspx area=
ok "an empty name is stored without an error page" eval 'fine && is "$(db "select count(*) from DB_Area where area=\"\"")" 1'

echo "== payment methods"
get payment.aspx
ok "the list shows the eight methods with an install link each" is "$(grep -o '>安装</a>' "$T/page" | wc -l)" 8
ok "a method shows its name, description, version and author" has "<td>银行转账</td><td style=\"width:300px;\">付款到指定的银行账户</td><td>1.0.0</td><td>银行转账</td>"
get "payment.aspx?action=install&pid=3"
ok "install sets flag 1 and returns to the list" eval 'redirects payment.aspx && is "$(db "select flag from DB_Pay where payid=3")" 1'
get payment.aspx
ok "an installed method shows uninstall and edit links" has "<a href='payment.aspx?action=uninstall&amp;pid=3'>卸载</a> <a href='payment_install7.aspx?pid=3'>编辑</a>"
get "payment.aspx?action=uninstall&pid=3"
ok "uninstall sets flag 0" is "$(db "select flag from DB_Pay where payid=3")" 0

# values SUFFIX: the page's $fields, each numeric one 12.5, each other one NAME-SUFFIX; want SUFFIX: the same as the row holds them
values() { local f; for f in $fields; do case $f in pay|payin*|payisk) printf ' %s=12.5' $f;; *) printf ' %s=%s-%s' $f $f "$1";; esac; done; }
want() { local f; for f in $fields; do case $f in pay|payin*|payisk) printf '|12.5';; *) printf '|%s-%s' $f "$1";; esac; done; }
# page, payid, its fields besides payname and paycontent
while read -r page pid fields; do
  cols=payname,paycontent${fields:+,${fields// /,}}
  get "$page.aspx?pid=$pid"
  ok "$page loads row $pid" has "value=\"$(db "select payname from DB_Pay where payid=$pid")\""
  post "$page.aspx?pid=$pid" "payname=O'Neil $pid" "$(printf 'paycontent=line one\r\nline two')" $(values edit)
  ok "$page saves every field of row $pid" eval 'redirects payment.aspx && is "$(db "select $cols, flag from DB_Pay where payid=$pid")" "O'"'"'Neil $pid|line one<br/>line two$(want edit)|1"'
  get "$page.aspx?pid=$pid"
  ok "$page shows a two-line description as two lines" eval 'tr "\r\n" "~~" < "$T/page" | grep -qF "line one~line two</textarea>"'
  get "$page.aspx"; post "$page.aspx" "payname=new $pid" paycontent=added $(values new)
  ok "$page adds a row without pid" is "$(db "select $cols from DB_Pay where payname='new $pid'")" "new $pid|added$(want new)"
done <<'TABLE'
payment_install 1 paycode paymoney pay
payment_install5 2 paycode pay paymd
payment_install7 3 pay
payment_install8 4 pay
payment_install11 5 pay
payment_install13 6
payment_install14 7 paycode paymd pay
payment_install18 8 paycode paymd pay paycard payin1 payin2 payisk
TABLE
get "payment_install18.aspx?pid=8"; post "payment_install18.aspx?pid=8" payname=x paycontent=x pay= payin1=
ok "an empty number field saves as 0" eval 'fine && is "$(db "select pay, payin1 from DB_Pay where payid=8")" "0|0"'

echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
