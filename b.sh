#!/bin/bash
cd /tmp/ipl2/main/079_QuabedorMainGUI && dotnet build -nologo -clp:NoSummary -v:q 2>&1 | grep -E 'error' | sed 's/ \[.*//' | sort -u > /tmp/ipl2/errs.txt; wc -l < /tmp/ipl2/errs.txt; grep -o 'error CS[0-9]*' /tmp/ipl2/errs.txt | sort | uniq -c | sort -rn | head -12
