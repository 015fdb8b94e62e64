#!/bin/bash
# mirror /work/main into /tmp/ipl2/main and insert IPL item groups (files ig*.xml listed in args)
rsync -a --delete --exclude bin --exclude obj --exclude .git /work/main/ /tmp/ipl2/main/
python3 - "$@" <<'PY'
import sys
p='/tmp/ipl2/main/079_QuabedorMainGUI/Quabedor.csproj'
s=open(p).read()
add=''.join(open('/tmp/ipl2/'+f).read() for f in sys.argv[1:])
s=s.replace('  <!-- Image converter -->', add+'  <!-- Image converter -->')
open(p,'w').write(s)
PY
