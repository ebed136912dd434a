#!/usr/bin/env python3
"""After a build: the ScanWnd.g.cs that the markup compiler writes for ScanWnd.xaml must give every
connection id the field, cast type and handlers (event, delegate type, handler) that the hand-kept Connect methods
of DraviTec/src/DraviTec/ScanWnd.Connect.cs give it, for IComponentConnector and IStyleConnector."""
import glob, os, re, sys

root = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
kept = os.path.join(root, 'DraviTec/src/DraviTec/ScanWnd.Connect.cs')
generated = sorted(glob.glob(os.path.join(root, 'DraviTec/obj/**/ScanWnd.g.cs'), recursive=True),
                   key=os.path.getmtime)
if not generated:
    sys.exit('check_scanwnd_ids: no ScanWnd.g.cs under DraviTec/obj; build the program first')

FIELD = re.compile(r'this\.(\w+) = \(\(([\w.]+)\)\(target\)\);')
EVENT = re.compile(r'\.(\w+) \+= new ([\w.<>]+)\(this\.(\w+)\);')


def connect(path, iface):
    """{id: (fields with cast types, events with handlers)} of one Connect method."""
    text = re.sub(r'^\s*#line.*$', '', open(path, encoding='utf-8-sig').read(), flags=re.M)
    m = re.search(r'void System\.Windows\.Markup\.%s\.Connect\(int connectionId, object target\) \{' % iface, text)
    if not m:
        return {}
    parts = re.split(r'\bcase (\d+):', text[m.end():text.find('\n        }\n', m.end())])
    return {int(n): (FIELD.findall(code), EVENT.findall(code)) for n, code in zip(parts[1::2], parts[2::2])}


diffs = []
ids = set()
for iface in ('IComponentConnector', 'IStyleConnector'):
    gen, own = connect(generated[-1], iface), connect(kept, iface)
    ids |= set(gen) | set(own)
    for i in sorted(set(gen) | set(own)):
        if gen.get(i) != own.get(i):
            diffs.append('%s id %d: ScanWnd.xaml gives %s, ScanWnd.Connect.cs %s' % (iface, i, gen.get(i), own.get(i)))
lost = sorted(set(range(1, 365)) - ids)
if lost:
    diffs.append('ids with no case in any Connect: %s' % lost)

if diffs:
    print('check_scanwnd_ids: %d difference(s)' % len(diffs))
    print('\n'.join(diffs))
    sys.exit(1)
print('check_scanwnd_ids: OK, %d connection ids match (fields, types, handlers)' % len(ids))
