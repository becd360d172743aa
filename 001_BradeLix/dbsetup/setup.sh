#!/bin/sh
# Makes this machine's PostgreSQL what the program expects (run as root, Debian):
# the postgres superuser password, the database bradelix made from schema.sql and seed.sql,
# the original backup (dbsetup/bradelix_original.backup) the program restores when it
# finds no database, the picture folders the program copies into (images/logo, products,
# customers, users under its working directory 001_BradeLix, APP_Config.Directory_Image*),
# the default backup folder there (backup, SYSCNF) and the fonts its screens are laid out in.
# The password is APP_Config.PgSuperPassword as the sources write it
# (001's APP_Config, else 003's), or $BRADELIX_PG_PASSWORD when set.
#   setup.sh                 all of it
#   setup.sh --backup-only   password, backup file and folders, no database bradelix
set -e

DIR=$(cd "$(dirname "$0")" && pwd)
DB=bradelix
PG_VERSION=15
PG_PASSWORD=${BRADELIX_PG_PASSWORD:-}
for src in "$DIR/../src" "$DIR/../../003_DatabaseUpgradeto407/src"; do
    [ -n "$PG_PASSWORD" ] && break
    [ -d "$src" ] || continue
    PG_PASSWORD=$(grep -rh --include='*.cs' 'PgSuperPassword *= *"' "$src" | head -1 | sed 's/.*PgSuperPassword *= *"\([^"]*\)".*/\1/')
done
[ -n "$PG_PASSWORD" ] || { echo "no PgSuperPassword found" >&2; exit 1; }
BACKUP_FILE="$DIR/bradelix_original.backup"
WORK_DB=bradelix_original

as_pg() { runuser -u postgres -- "$@"; }
psql_pg() { as_pg psql -X -q -v ON_ERROR_STOP=1 "$@"; }

# The PostgreSQL installation key the Windows installer writes (UTIL_Database.GetDatabaseSystemLocation):
# "Base Directory" + "bin" is where the program finds pg_dump.exe and pg_restore.exe (stubs/bin).
REG="/etc/mono/registry/LocalMachine/software/postgresql/installations/postgresql-x64-$PG_VERSION"
mkdir -p "$REG"
printf '<values>\n<value name="Base Directory"\ntype="string">%s/</value>\n</values>\n' \
    "$(cd "$DIR/../../stubs" && pwd)" > "$REG/values.xml"

# The fonts the screens name (Tahoma, MS Sans Serif) are DejaVu Sans here, which has no Thai, and
# libgdiplus hands Pango that family: Pango takes Thai from the next font that has it, Loma by
# default, whose line (21 px at the grids' Tahoma 9.75 pt) is taller than their rows, and Mono draws
# no text taller than its cell. Tahoma on Windows has Thai in its own short line: here Thai comes from
# Noto Sans Thai UI (fonts-noto-ui-core) at 0.92 of the size asked for, a 17 px line at 9.75 pt as
# the Latin one, within the 22 px rows Mono gives a grid.
cat > /etc/fonts/conf.d/30-bradelix-windows-fonts.conf <<'EOF'
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "urn:fontconfig:fonts.dtd">
<fontconfig>
  <alias binding="same"><family>Tahoma</family><prefer><family>DejaVu Sans</family></prefer></alias>
  <alias binding="same"><family>MS Sans Serif</family><prefer><family>DejaVu Sans</family></prefer></alias>
  <alias binding="same"><family>Microsoft Sans Serif</family><prefer><family>DejaVu Sans</family></prefer></alias>
  <alias binding="same"><family>DejaVu Sans</family><accept><family>Noto Sans Thai UI</family></accept></alias>
  <match target="font">
    <test name="family"><string>Noto Sans Thai UI</string></test>
    <edit name="pixelsize" mode="assign"><times><name>pixelsize</name><double>0.92</double></times></edit>
  </match>
</fontconfig>
EOF

mkdir -p "$DIR/../images/logo" "$DIR/../images/products" "$DIR/../images/customers" "$DIR/../images/users" "$DIR/../backup"

if ! pg_lsclusters -h | grep -q "^$PG_VERSION  *main "; then
    pg_createcluster "$PG_VERSION" main
fi
if ! pg_lsclusters -h | grep -q "^$PG_VERSION  *main .* online "; then
    pg_ctlcluster "$PG_VERSION" main start
fi

echo "ALTER USER postgres PASSWORD :'pw';" | psql_pg -v pw="$PG_PASSWORD" -d postgres

make_db() {
    as_pg createdb -E UTF8 -T template0 "$1"
    psql_pg -d "$1" -f "$DIR/schema.sql"
    psql_pg -d "$1" -f "$DIR/seed.sql" >/dev/null
}

db_exists() {
    [ "$(as_pg psql -X -At -d postgres -c "SELECT 1 FROM pg_database WHERE datname='$1'")" = 1 ]
}

if db_exists "$WORK_DB"; then as_pg dropdb "$WORK_DB"; fi
make_db "$WORK_DB"
as_pg pg_dump -Fc -b "$WORK_DB" > "$BACKUP_FILE.tmp"
mv "$BACKUP_FILE.tmp" "$BACKUP_FILE"
as_pg dropdb "$WORK_DB"
echo "backup: $BACKUP_FILE"

if [ "$1" != "--backup-only" ]; then
    if db_exists "$DB"; then
        echo "database $DB exists: left as it is"
    else
        make_db "$DB"
        echo "database $DB created"
    fi
fi
