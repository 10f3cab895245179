# Sample script for the Python plug-in. argv[1] is the variables as URL-encoded JSON or, when the data is
# long, the path of a file that holds it. It prints them back changed: strings upper-cased, integers plus
# one and lists reversed.
import json
import os
import sys
from urllib.parse import unquote_plus

data = sys.argv[1]
if os.path.isfile(data):
    with open(data, encoding="utf-8-sig") as f:
        data = f.read()
variables = json.loads(unquote_plus(data))
for v in variables:
    if v["VariableType"] == 0:
        v["VariableStr"] = (v["VariableStr"] or "").upper()
    elif v["VariableType"] == 1:
        v["VariableInt"] += 1
    elif v["VariableType"] == 2:
        v["VariableList"] = (v["VariableList"] or [])[::-1]
print(json.dumps(variables))
